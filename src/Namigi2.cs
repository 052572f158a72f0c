/*
 * Steps through a fixed sequence of hint objects as the tasks progress, with j tracking the
 * current stage. Each step fires only from its own stage, so hints change strictly in order.
 */
using UnityEngine;

public class Namigi2 : MonoBehaviour
{
    public GameObject Namig1;
    public GameObject Namig2;
    public GameObject Namig3_1;
    public GameObject Namig4;
    public GameObject Namig3_2;
    public GameObject Namig5;
    public GameObject Namig3_3;
    public GameObject Namig6;

    public InputText2 resil;
    public Naloga_kamin_open nal_kamin;
    public Naloga_slika_open nal_slika;
    public Naloga_preproga_open nal_prep;
    public Zaklenjena_omara_open zakl_omara;
    public Zaklenjena_omara_close zakl_omara_zapri;

    /// <summary>
    /// Stage counter from 0 to 8. It advances by one per matching step and is never moved back.
    /// </summary>
    int j;

    void Start()
    {
        Namig1.SetActive(true);
        Namig2.SetActive(false);
        Namig3_1.SetActive(false);
        Namig4.SetActive(false);
        Namig3_2.SetActive(false);
        Namig5.SetActive(false);
        Namig3_3.SetActive(false);
        Namig6.SetActive(false);
        j = 0;
    }

    void Update()
    {
        // Non-short-circuit & on bools gives the same result as && here. Several steps can fire in
        // one frame: if kamin_on and pravilno_kamin are both already true at j 0, j goes from 0 to
        // 2 in one Update.
        if (nal_kamin.kamin_on & j == 0)
        {
            Namig1.SetActive(false);
            Namig2.SetActive(true);
            j = 1;
        }
        if (resil.pravilno_kamin & j == 1)
        {
            Namig2.SetActive(false);
            Namig3_1.SetActive(true);
            j = 2;
        }
        if (nal_slika.slika_on & j == 2)
        {
            Namig4.SetActive(true);
            Namig3_1.SetActive(false);
            j = 3;
        }
        if (resil.pravilno_slika & j == 3)
        {
            Namig4.SetActive(false);
            Namig3_2.SetActive(true);
            j = 4;
        }
        if (nal_prep.preproga_on & j == 4)
        {
            Namig3_2.SetActive(false);
            Namig5.SetActive(true);
            j = 5;
        }
        if (resil.pravilno_preproga & j == 5)
        {
            Namig5.SetActive(false);
            Namig3_3.SetActive(true);
            j = 6;
        }
        if (zakl_omara.zaklOmara_on & j == 6)
        {
            Namig3_3.SetActive(false);
            Namig6.SetActive(true);
            j = 7;
        }
        // At the final stage no hint remains active.
        if (zakl_omara_zapri.zapri_omaro & j == 7)
        {
            Namig6.SetActive(false);
            j = 8;
        }
    }
}
