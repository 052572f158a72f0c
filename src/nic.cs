/*
 * Typewriter dialog that InputText3 starts after the first password is solved. While it runs, the
 * player is frozen and the prisoner's True flag is false. After the last sentence it restores
 * movement, replaces the seated prisoner with the walking one and sets True. It then hides itself
 * and the portrait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class nic : MonoBehaviour
{
    public PlayerMove skripta_za_premikanje;
    public jetnik_trigger skripta_za_jetnika;
    public TextMeshProUGUI textDisplay; //TextMeshProUGUI
    public string[] sentences;
    private int index;
    public float typingSpeed;
    public GameObject continueButton;
    public GameObject slikadialog;

    public GameObject zapornik_sedi;
    public GameObject zapornik_hodi;
    /// <summary>
    /// While j is 1, Update holds canMove false every frame, which keeps the player still even
    /// after InputText3 changes it.
    /// </summary>
    private int j = 0;

    public void posebnaFunkcijanic()
    {
        textDisplay.text = "";
        StartCoroutine(Type());
        skripta_za_premikanje.canMove = false;
        // True stays false during the dialog and is set true only at the end, marking that the
        // prisoner has started walking.
        skripta_za_jetnika.True = false;
        slikadialog.SetActive(true);

        j = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if(j == 1){
            skripta_za_premikanje.canMove = false;
        }
        // The button is shown once the typed text equals the whole current sentence. It is hidden
        // again at each NextSentence call.
        if(textDisplay.text == sentences[index])
        {
            continueButton.SetActive(true);
        }
    }
    IEnumerator Type()
    {
        foreach(char letter in sentences[index].ToCharArray())
        {
            textDisplay.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    public void NextSentence()
    {
        continueButton.SetActive(false);
        // With 3 sentences, the first two presses advance index to 1 and 2, and the third ends the
        // dialog.
        if (index < sentences.Length - 1)
        {
            index++;
            textDisplay.text = "";
            StartCoroutine(Type());
            continueButton.SetActive(false);
        }
        else
        {
            textDisplay.text = "";
            continueButton.SetActive(false);
            skripta_za_premikanje.canMove = true;
            // The seated and walking prisoner objects are swapped in this order at the same moment
            // the player regains movement.
            zapornik_sedi.SetActive(false);
            zapornik_hodi.SetActive(true);
            skripta_za_jetnika.True = true;
            j = 0;
            gameObject.SetActive(false);
            slikadialog.SetActive(false);
        }
    }
}
