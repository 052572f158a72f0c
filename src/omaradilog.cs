/*
 * Plays a typed dialog that starts when InputText.setget_omara calls posebnaFunkcijao after a
 * correct answer. That call clears the text, starts Type, freezes movement and shows the dialog
 * image. Update shows continueButton once the current sentence is fully typed. NextSentence
 * advances, or after the last sentence restores movement and hides the dialog. It uses no
 * TriggerDuhec.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class omaradilog : MonoBehaviour
{
    public PlayerMove skripta_za_premikanje;
    public TextMeshProUGUI textDisplay;
    public string[] sentences;
    private int index;
    public float typingSpeed;
    public GameObject continueButton;
    public GameObject slikadialog;
    private int j;
    public void posebnaFunkcijao()
    {
        textDisplay.text = "";
        StartCoroutine(Type());
        skripta_za_premikanje.canMove = false;
        j = 1;
        slikadialog.SetActive(true);
    }
    void Update()
    {
        // While j is 1, movement is forced off again on every frame.
        if (j == 1)
        {
            skripta_za_premikanje.canMove = false;
        }
        // Needs at least one sentence, since index 0 is compared from the first frame.
        if (textDisplay.text == sentences[index])
        {
            continueButton.SetActive(true);
        }
    }
    IEnumerator Type()
    {

        foreach (char letter in sentences[index].ToCharArray())
        {
            textDisplay.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
    }
    public void NextSentence()
    {
        continueButton.SetActive(false);
        // With two sentences, one press types sentence 1 and the next press closes the dialog.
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
            j = 0;
            gameObject.SetActive(false);
            slikadialog.SetActive(false);
        }
    }

}
