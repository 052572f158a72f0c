/*
 * Hides the locked omara panel and lets the player move again when ClosePanel is called.
 */
using UnityEngine;

public class Zaklenjena_omara_button_close : MonoBehaviour
{
    public GameObject Zaklenjena_omara;
    public PlayerMove premikanje;

    public void ClosePanel()
    {
        // A missing or destroyed panel makes this false, and then canMove is not touched.
        if(Zaklenjena_omara)
        {
            Zaklenjena_omara.SetActive(false);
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
