using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

/// <summary>
/// Typewriter dialog that InputText3 starts after the third password is solved. It types sentences
/// one letter at a time while the player is frozen. When the last sentence is dismissed, it loads
/// the scene named "3.level - srednja".
/// </summary>
public class srednje : MonoBehaviour
{
    public PlayerMove skripta_za_premikanje;
    public TextMeshProUGUI textDisplay; //TextMeshProUGUI
    public string[] sentences;
    private int index;
    public float typingSpeed;
    public GameObject slikadialog;
    public GameObject continueButton;
    /// <summary>
    /// j is 1 from the dialog's start, so Update keeps canMove false every frame until the scene
    /// changes.
    /// </summary>
    private int j = 0;

    public void posebnaFunkcijasr()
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
        // The sentence must be fully typed, with the text equal to the current entry, before the
        // continue button is shown.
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
        // For example, with 2 sentences the first press types index 1 and the second press loads
        // the next scene.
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
            // LoadScene finishes on a later frame, so the portrait is still hidden by the
            // following line.
            SceneManager.LoadScene("3.level - srednja");
            slikadialog.SetActive(false);
        }
    }

}
