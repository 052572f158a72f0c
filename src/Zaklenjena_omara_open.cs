/*
 * Opens the locked omara panel on Space while the player is inside the trigger. This requires the
 * preproga answer to be correct and the omara not yet unlocked, and movement is blocked while the
 * panel is open. zaklOmara_on lets Namigi2 advance its hints.
 */
using UnityEngine;

public class Zaklenjena_omara_open : MonoBehaviour
{
    bool WalkedOverObject;
    public bool zaklOmara_on;
    public GameObject Zaklenjena_omara;
    public Zaklenjena_omara_close zapri;
    public InputText2 resil_preprogo;
    public PlayerMove premikanje;

    void Start()
    {
        WalkedOverObject = false;
        zaklOmara_on = false;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject == true)
        {
            // Reset on every press, so each attempt needs a fresh entry into the trigger.
            WalkedOverObject = false;
            // Before preproga is solved, or after the omara has been unlocked, Space here does
            // nothing.
            if (!zapri.zapri_omaro && resil_preprogo.pravilno_preproga)
            {
                zaklOmara_on = true;
                Zaklenjena_omara.SetActive(true);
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
