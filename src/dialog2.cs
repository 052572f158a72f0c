/*
 * Plays a typed dialog from scene start. Start begins Type, freezes movement, clears priMiru on
 * TriggerDuhec and shows the dialog image with duhec. Type appends one character per typingSpeed
 * seconds. Update shows continueButton when the text matches the current sentence, and
 * NextSentence advances or closes the dialog.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class dialog2 : MonoBehaviour
{
    public PlayerMove skripta_za_premikanje;
    public TriggerDuhec skripta_za_duhca;
    public TextMeshProUGUI textDisplay;
    public string[] sentences;
    private int index;
    public float typingSpeed;
    public GameObject continueButton;

    public GameObject duhec;
    public GameObject duhec2;
    public GameObject slikadialog;
    private bool j;

    void Start()
    {
        StartCoroutine(Type());
        skripta_za_premikanje.canMove = false;
        skripta_za_duhca.priMiru = false;
        slikadialog.SetActive(true);
        duhec.SetActive(true);
        duhec2.SetActive(false);
        j = true;

    }
    void Update()
    {
        // Repeats the freeze on every frame while j is true, so canMove set elsewhere cannot
        // release the player mid-dialog.
        if (j)
        {
            skripta_za_premikanje.canMove = false;
        }
        // Needs sentences to be non-empty, because index starts at 0 and is read on every frame.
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
        // For a two-sentence array, the first press shows sentence 1 and the second press restores
        // movement, sets priMiru and hides the dialog.
        if(index < sentences.Length - 1)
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
            skripta_za_duhca.priMiru = true;
            j = false;
            gameObject.SetActive(false);
            slikadialog.SetActive(false);
        }
    }
    
}
