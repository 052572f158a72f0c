/*
 * Plays a typed dialog that starts when InputText.setget_luc calls posebnaFunkcija after a correct
 * answer. That call clears the text, starts Type, freezes movement, clears priMiru, and shows the
 * dialog image with duhec2 in place of duhec. Update shows continueButton once the current
 * sentence is fully typed. NextSentence advances, or after the last sentence restores movement,
 * sets priMiru and hides everything.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class pogovor12 : MonoBehaviour
{
    public PlayerMove skripta_za_premikanje;
    public TriggerDuhec skripta_za_duhca;
    public TextMeshProUGUI textDisplay;
    public string[] sentences;
    private int index;
    public float typingSpeed;
    public GameObject duhec;
    public GameObject duhec2;
    public GameObject slikadialog;
    public GameObject continueButton;
    private int j;
    public void posebnaFunkcija()
    {
        textDisplay.text = "";
        StartCoroutine(Type());
        skripta_za_premikanje.canMove = false;
        skripta_za_duhca.priMiru = false;
        j = 1;
        slikadialog.SetActive(true);
        duhec.SetActive(false);
        duhec2.SetActive(true);
    }
    void Update()
    {
        // While j is 1, movement is switched off again every frame, overriding canMove set
        // elsewhere.
        if (j == 1)
        {
            skripta_za_premikanje.canMove = false;
        }
        // Runs from the first frame, so sentences needs at least one entry.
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
        // With three sentences, presses move index from 0 to 1 to 2, and the next press takes the
        // closing branch.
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
            skripta_za_duhca.priMiru = true;
            j = 0;
            gameObject.SetActive(false);
            slikadialog.SetActive(false);
        }
    }

}
