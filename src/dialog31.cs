/*
 * Typewriter dialog that InputText3 starts when the knight password is solved. posebnaFunkcijam
 * clears the text, starts typing, freezes the player and shows the portrait. Update keeps movement
 * frozen and reveals the continue button once the current sentence is fully typed. NextSentence
 * advances, and after the last sentence it restores movement, opens the choice panel and hides
 * itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class dialog31 : MonoBehaviour
{
    public PlayerMove skripta_za_premikanje;
    public TextMeshProUGUI textDisplay; //TextMeshProUGUI
    public string[] sentences;
    private int index;
    public float typingSpeed;
    public GameObject continueButton;
    public GameObject slikadialog;
    /// <summary>
    /// Set to 1 while the dialog runs. It makes Update override canMove, because other scripts may
    /// set it true in the meantime.
    /// </summary>
    private int j = 0;
    public GameObject nal_izbire;

    public void posebnaFunkcijam()
    {
        textDisplay.text = "";
        StartCoroutine(Type());
        skripta_za_premikanje.canMove = false;
        slikadialog.SetActive(true);
        j = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if(j == 1){
            skripta_za_premikanje.canMove = false;
        }
        // Indexes sentences from the first frame, even before the dialog starts, so the array
        // needs at least one entry.
        if(textDisplay.text == sentences[index])
        {
            continueButton.SetActive(true);
        }
    }
    /// <summary>
    /// Adds one character per typingSpeed seconds. For example, a 20-character sentence at 0.05
    /// takes one second before the button can appear.
    /// </summary>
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
        // With 3 sentences, index goes 0→1→2, and the third button press ends the dialog.
        if (index < sentences.Length - 1)
        {
            index++;
            textDisplay.text = "";
            StartCoroutine(Type());
        }
        else
        {
            textDisplay.text = "";
            continueButton.SetActive(false);
            skripta_za_premikanje.canMove = true;
            j = 0;
            nal_izbire.SetActive(true);
            // Deactivating this object stops its Update and its coroutines, so the button check no
            // longer runs.
            gameObject.SetActive(false);
            slikadialog.SetActive(false);
        }
    }

}
