/*
 * Plays a typed dialog as soon as the scene starts. Start launches Type, freezes movement, clears
 * priMiru and shows the dialog image with duhec rather than duhec2. Type appends one character
 * every typingSpeed seconds, and Update shows continueButton once the text equals the whole
 * sentence. NextSentence either moves on, or after the last sentence restores movement, sets
 * priMiru and hides the dialog.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class Pogovor1 : MonoBehaviour
{
    public PlayerMove skripta_premikanje;
    public TriggerDuhec skripta_za_duhca;
    public TextMeshProUGUI textDisplay;
    public string[] sentences;
    private int index;
    public float typingSpeed;
    public GameObject continueButton;
    private bool j;

    public GameObject duhec;
    public GameObject duhec2;
    public GameObject slikadialog;
    void Start()
    {
        StartCoroutine(Type());
        skripta_premikanje.canMove = false;
        skripta_za_duhca.priMiru = false;
        slikadialog.SetActive(true);
        duhec.SetActive(true);
        duhec2.SetActive(false);
        j = true;

    }
    void Update()
    {
        // While j is true, this sets canMove to false again on every frame, so a canMove set to
        // true elsewhere does not hold while the dialog is open.
        if (j)
        {
            skripta_premikanje.canMove = false;
        }
        // sentences must hold at least one entry, since index 0 is read from the first frame.
        if (textDisplay.text == sentences[index])
        {
            continueButton.SetActive(true);
 
        }
    }
    IEnumerator Type()
    {
        skripta_premikanje.canMove = false;
        foreach (char letter in sentences[index].ToCharArray())
        {
            textDisplay.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
    }
    public void NextSentence()
    {
        continueButton.SetActive(false);
        // With three sentences, index goes from 0 to 1 to 2 on two presses, and the third press
        // takes the closing branch.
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
            skripta_premikanje.canMove = true;
            skripta_za_duhca.priMiru = true;
            j = false;
            gameObject.SetActive(false);
            slikadialog.SetActive(false);
        }
    }

}
