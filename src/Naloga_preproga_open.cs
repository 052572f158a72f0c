/*
 * Opens the preproga panel on Space while the player is inside the trigger. This requires the
 * slika answer to be correct and the panel not yet closed after solving. Together with the other
 * open scripts this enforces the order kamin, then slika, then preproga, then the locked omara.
 */
using UnityEngine;

public class Naloga_preproga_open : MonoBehaviour
{
    bool WalkedOverObject;
    public bool preproga_on;
    public GameObject Naloga_preproga;
    public Naloga_preproga_close zapri;
    public InputText2 resil_sliko;
    public PlayerMove premikanje;

    void Start()
    {
        WalkedOverObject = false;
        preproga_on = false;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject == true)
        {
            // Reset on every press, whether or not the panel opens.
            WalkedOverObject = false;
            // zapri_preprogo becomes true only when the close script sees the solved answer, so a
            // solved panel never reopens.
            if (!zapri.zapri_preprogo && resil_sliko.pravilno_slika)
            {
                preproga_on = true;
                Naloga_preproga.SetActive(true);
                premikanje.canMove = false;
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
        // Any collider leaving clears the flag.
        WalkedOverObject = false;
    }
}
