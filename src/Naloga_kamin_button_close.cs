/*
 * Hides the Naloga_kamin panel and lets the player move again when ClosePanel is called.
 */
using UnityEngine;

public class Naloga_kamin_button_close : MonoBehaviour
{
    public GameObject Naloga_kamin;
    public PlayerMove premikanje;

    public void ClosePanel()
    {
        // Unity's implicit bool is false for a missing or destroyed object; in that case canMove
        // is left as it was.
        if (Naloga_kamin)
        {
            Naloga_kamin.SetActive(false);
            premikanje.canMove = true;
        }
    }


    void Start()
    {
    }


    void Update()
    {

    }
}
