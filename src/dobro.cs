/*
 * Typewriter dialog that InputText3 starts after the second password is solved. It types each
 * sentence letter by letter while the player is frozen. It shows a continue button when a sentence
 * is complete and, after the last sentence, restores movement and hides itself and the portrait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class dobro : MonoBehaviour
{
    public PlayerMove skripta_za_premikanje;
    public TextMeshProUGUI textDisplay; //TextMeshProUGUI
    public string[] sentences;
    private int index;
    public float typingSpeed;
    public GameObject slikadialog;
    public GameObject continueButton;
    /// <summary>
    /// While j is 1, Update forces canMove false each frame. This overrides the true that
    /// InputText3 sets just before starting this dialog.
    /// </summary>
    private int j = 0;

    public void posebnaFunkcijado()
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
        // The continue button appears only when the typed text exactly equals the current
        // sentence, so it stays hidden mid-typing.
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

    /// <summary>
    /// For example, with 2 sentences the first press moves to index 1 and the second press ends the
    /// dialog.
    /// </summary>
    public void NextSentence()
    {
        continueButton.SetActive(false);
        if (index < sentences.Length - 1)
        {
            index++;
            textDisplay.text = "";
            StartCoroutine(Type());
            continueButton.SetActive(false);
        }
        else
        {
            // index is not reset, so starting the dialog again would retype only the last
            // sentence.
            textDisplay.text = "";
            continueButton.SetActive(false);
            skripta_za_premikanje.canMove = true;
            j = 0;
            gameObject.SetActive(false);
            slikadialog.SetActive(false);
        }
    }
}
