/*
 * Restarts the typewriter effect for sentences[index] each time NextSentence is called. index is
 * only read here, so with its default of 0 the first sentence is always the one typed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class naprej : MonoBehaviour
{
    public TextMeshProUGUI textDisplay; //TextMeshProUGUI
    public string[] sentences;
    private int index;
    public float typingSpeed;

    public void NextSentence()
    {
        textDisplay.text = "";
        // Stops any earlier typing so that two coroutines never append letters to the same text at
        // once.
        StopAllCoroutines();
        StartCoroutine(Type());
    }

    IEnumerator Type()
    {
        foreach(char letter in sentences[index].ToCharArray())
        {
            textDisplay.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
    }
}
