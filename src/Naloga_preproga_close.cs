/*
 * Hides the preproga panel and re-enables movement as soon as that answer is correct.
 * zapri_preprogo records that it has been closed for good.
 */
using UnityEngine;

public class Naloga_preproga_close : MonoBehaviour
{
    public InputText2 pravilno;
    public PlayerMove premikanje;
    public bool zapri_preprogo;

    void Start()
    {
        zapri_preprogo = false;
    }

    void Update()
    {
        // Once the panel is deactivated, this Update stops running, so these actions happen once
        // per activation.
        if (pravilno.pravilno_preproga)
        {
            gameObject.SetActive(false);
            zapri_preprogo = true;
            premikanje.canMove = true;
        }
    }
}
