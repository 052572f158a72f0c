/*
 * Opens notranjost_omare after the player presses Space inside this trigger. The press is accepted
 * only when InputText reports pravilno_luc and Naloga_omara_close has not set zapri_omaro. An
 * accepted press sets omara_odpri_se, turns on musicOmara and stops movement. A coroutine then
 * shows notranjost_omare after two seconds and turns the music off again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Omara_odpri : MonoBehaviour
{
    private bool WalkedOverObject;

    public bool omara_odpri_se;

    public GameObject notranjost_omare;

    public Naloga_omara_close zapri;
    public InputText resil_luc;
    public PlayerMove premikanje;

    public GameObject musicOmara;

    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;

        omara_odpri_se = false;

        musicOmara.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject)
        {
           
            // Cleared on every press, so a refused press still needs re-entry.
            WalkedOverObject = false;

            if (!zapri.zapri_omaro && resil_luc.pravilno_luc)
            {
                omara_odpri_se = true;
                musicOmara.SetActive(true);
                premikanje.canMove = false;
                StartCoroutine(ExampleCoroutine());
            }
        }
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "player")
        {
            WalkedOverObject = true;
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        // Any collider leaving clears the flag, not only the one named player.
        WalkedOverObject = false;
    }

    IEnumerator ExampleCoroutine()
    {
        yield return new WaitForSeconds(2f);
        notranjost_omare.SetActive(true);
        musicOmara.SetActive(false);


    }
}
