/*
 * Plays a typed dialog only when posebnaFunkcijal is called, not at scene start. That call clears
 * the text, starts Type, freezes movement, clears priMiru, and shows the dialog image with duhec2
 * instead of duhec. Update shows continueButton when the text matches the current sentence.
 * NextSentence advances, or after the last sentence restores movement, sets priMiru and
 * deactivates the dialog.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class dialog21 : MonoBehaviour
{
    public PlayerMove skripta_za_premikanje;
    public TriggerDuhec skripta_za_duhca;
    public TextMeshProUGUI textDisplay;
    public string[] sentences;
    private int index;
    public float typingSpeed;
    public GameObject continueButton;
    public GameObject slikadialog;
    public GameObject duhec;
    public GameObject duhec2;
    private int j;
    public void posebnaFunkcijal()
    {
        textDisplay.text = "";
        StartCoroutine(Type());
        skripta_za_premikanje.canMove = false;
        skripta_za_duhca.priMiru = false;
        // While j is 1, Update reasserts canMove = false every frame.
        j = 1;
        slikadialog.SetActive(true);
        duhec.SetActive(false);
        duhec2.SetActive(true);
    }
    void Update()
    {
        if (j == 1)
        {
            skripta_za_premikanje.canMove = false;
        }
        // Also runs before posebnaFunkcijal is called, so sentences must hold at least one entry.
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
        if (index < sentences.Length - 1)
        {

            // index is never reset, so each call to posebnaFunkcijal types from whatever index was
            // last reached.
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
            skripta_za_duhca.priMiru = true;
            j = 0;
            gameObject.SetActive(false);
            slikadialog.SetActive(false);
        }
    }
    
}
