/*
 * Opens the Naloga_kamin panel when the player presses Space while inside this trigger, unless
 * that puzzle is already solved. kamin_on tells the close script and the hint script that the
 * panel has been opened.
 */
using UnityEngine;

public class Naloga_kamin_open : MonoBehaviour
{
    bool WalkedOverObject;
    public bool kamin_on;
    public GameObject Naloga_kamin;
    public InputText2 pravilno;

    void Start()
    {
        WalkedOverObject = false;
        kamin_on = false;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject == true)
        {
            // Cleared on every press, so the player must leave and re-enter the trigger to try
            // again.
            WalkedOverObject = false;
            if (!pravilno.pravilno_kamin)
            {
                kamin_on = true;
                Naloga_kamin.SetActive(true);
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
