/*
 * Opens the slika panel on Space while the player is inside the trigger. This requires the kamin
 * answer to be correct and the panel not yet closed after solving, and movement is blocked while
 * the panel is open.
 */
using UnityEngine;

public class Naloga_slika_open : MonoBehaviour
{
    bool WalkedOverObject;
    public bool slika_on;
    public GameObject Naloga_slika;
    public Naloga_slika_close zapri;
    public InputText2 resil_kamin;
    public PlayerMove premikanje;

    void Start()
    {
        WalkedOverObject = false;
        slika_on = false;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject == true)
        {
            // Reset on every press, so a failed attempt still needs a fresh trigger entry.
            WalkedOverObject = false;
            // Until kamin is solved, pressing Space here does nothing.
            if (!zapri.zapri_sliko && resil_kamin.pravilno_kamin)
            {
                slika_on = true;
                Naloga_slika.SetActive(true);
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
        // Any collider leaving clears the flag, not only the player.
        WalkedOverObject = false;
    }
}
