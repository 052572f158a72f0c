/*
 * Steps through five hint objects in a fixed order, showing one at a time. The counter i allows
 * each step only from the stage before it. A condition that becomes true early therefore waits
 * until the earlier hints have passed. Stage conditions come from Stikalo_on, InputText and the
 * active state of two panels.
 */
using UnityEngine;

public class Namigi : MonoBehaviour
{
    public GameObject Namig1;
    public GameObject Namig2;
    public GameObject Namig3;
    public GameObject Namig4;
    public GameObject Namig5;

    public GameObject Naloga_omara;
    public Stikalo_on stikalo;
    public InputText resil;
    public GameObject notranjost_omare;

    private int i;

    // Start is called before the first frame update
    void Start()
    {
        Namig1.SetActive(true);
        Namig2.SetActive(false);
        Namig3.SetActive(false);
        Namig4.SetActive(false);
        Namig5.SetActive(false);

        i = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if(stikalo.stikalo_on == true && i == 0)
        {
            Namig1.SetActive(false);
            Namig2.SetActive(true);
            i = 1;
        }
        if (resil.pravilno_luc == true && i == 1)
        {
            Namig2.SetActive(false);
            Namig3.SetActive(true);
            i = 2;
        }
        if (notranjost_omare.activeSelf && i == 2)
        {
            Namig3.SetActive(false);
            Namig4.SetActive(true);
            i = 3;
        }
        if (Naloga_omara.activeSelf && i == 3)
        {
            Namig4.SetActive(false);
            Namig5.SetActive(true);
            i = 4;
        }
        // This check does not depend on i, so a correct omara answer hides Namig5 at whatever
        // stage the counter has reached.
        if (resil.pravilno_omara == true)
        {
            Namig5.SetActive(false);
        }
    }
}
