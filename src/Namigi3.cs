/*
 * Shows and hides the hint objects from panel visibility and InputText3 flags. Namig1 shows from
 * the first time the knight panel is open until the knight password is solved. Only one Namig2_*
 * ever appears, picked by the first task panel seen open, and it hides when that password is
 * solved. Namig3 appears after the second password and hides while the open cabinet is active.
 */
using UnityEngine;

public class Namigi3 : MonoBehaviour
{
    public GameObject Namig1;
    public GameObject Namig2_1;
    public GameObject Namig2_2;
    public GameObject Namig2_3;
    public GameObject Namig3;
    public InputText3 resil;
    public GameObject naloga_vitez;
    public GameObject Naloga_izb1;
    public GameObject Naloga_izb2;
    public GameObject Naloga_izb3;

    private bool i;
    private bool j;

    public GameObject omara_oprta;

    // Start is called before the first frame update
    void Start()
    {
        i = false;
        j = true;

        Namig1.SetActive(false);
        Namig2_1.SetActive(false);
        Namig2_2.SetActive(false);
        Namig2_3.SetActive(false);
        Namig3.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // i latches, so the hint stays wanted after the knight panel closes, until the password is
        // solved.
        if(naloga_vitez.activeSelf == true)
        {
            i = true;
        }

        if(i == true && resil.pravilno_vitez == false)
        {
            Namig1.SetActive(true);
        } 
        else{
            Namig1.SetActive(false);
        }

        // j is a one-shot, so the first open task panel fixes the hint. If several panels were
        // open in the same frame, izb1 is checked before izb2 and izb2 before izb3.
        if(j == true)
        {
            if(Naloga_izb1.activeSelf == true)
            {
              Namig2_1.SetActive(true);
              j = false;
            }
            else if(Naloga_izb2.activeSelf == true)
            {
                Namig2_2.SetActive(true);
                j = false;
            }
            else if(Naloga_izb3.activeSelf == true)
            {
                Namig2_3.SetActive(true);
                j = false;
            }
        }

        if( resil.pravilno_izb1 == true){
            Namig2_1.SetActive(false);
        }
        if( resil.pravilno_izb2 == true){
            Namig2_2.SetActive(false);
            Namig3.SetActive(true);
        }
        if( resil.pravilno_izb3 == true){
            Namig2_3.SetActive(false);
        }

        // This check comes after Namig3 is turned on in the same frame, so an open cabinet wins at
        // frame end.
        if(omara_oprta.activeSelf == true)
        {
            Namig3.SetActive(false);
        }
    }
}
