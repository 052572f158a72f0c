/*
 * Waits for the dragged key to report pokazi_odprto_omaro, then plays the unlock sound object.
 * After 1.5 seconds it swaps the closed omara for the open one, hides this panel, restores
 * movement and calls dialog21_skripta.posebnaFunkcijal. zapri_omaro is read by
 * Zaklenjena_omara_open and Namigi2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Zaklenjena_omara_close : MonoBehaviour
{
    bool show;
    public PlayerMove premikanje;
    public bool zapri_omaro;
    public GameObject omara_odprta;
    public GameObject omara;

    public dialog21 dialog21_skripta;

    public GameObject musicOdklOmara;

    void Start()
    {
        zapri_omaro = false;
        omara_odprta.SetActive(false);
    }

    void Update()
    {
        // The key clone is found by name each frame. If it is missing, show keeps the value it
        // last read.
        if (GameObject.Find("kljuc_prefab(Clone)"))
        {
            DragDrop_kljuc drag_kljuc = GameObject.Find("kljuc_prefab(Clone)").GetComponent<DragDrop_kljuc>();
            show = drag_kljuc.pokazi_odprto_omaro;
        }

        // While show is true, every Update starts another coroutine and re-activates the sound
        // object.
        if (show)
        {
            musicOdklOmara.SetActive(true);
            StartCoroutine(ExampleCoroutine());


        }
    }

    IEnumerator ExampleCoroutine()
    {
        // Scaled game time, so the delay stretches if Time.timeScale is lowered.
        yield return new WaitForSeconds(1.5f);

        this.gameObject.SetActive(false);
        // Once true, Zaklenjena_omara_open will not open the panel again.
        zapri_omaro = true;
        premikanje.canMove = true;
        omara_odprta.SetActive(true);
        dialog21_skripta.posebnaFunkcijal();
        omara.SetActive(false);

        musicOdklOmara.SetActive(false);
    }
}
