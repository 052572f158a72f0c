/*
 * Hides the slika panel and lets the player move once that answer is correct. zapri_sliko records
 * that it is closed for good.
 */
using UnityEngine;

public class Naloga_slika_close : MonoBehaviour
{
    public InputText2 pravilno;
    public PlayerMove premikanje;
    public bool zapri_sliko;

    void Start()
    {
        zapri_sliko = false;
    }

    void Update()
    {
        // Deactivating this object stops its Update, so these actions happen once per activation.
        if (pravilno.pravilno_slika)
        {
            gameObject.SetActive(false);
            zapri_sliko = true;
            premikanje.canMove = true;
        }
    }
}
