/*
 * Checks two typed answers against fixed phrases, comparing the field text after ToUpper so letter
 * case does not matter. A match sets the matching pravilno flag, clears its nepravilno flag and
 * starts a follow-up: the pogovor12 dialog for luc, or hiding tema_stopnice and starting
 * omaradilog for omara. A mismatch activates the wrong-answer object and sets the nepravilno flag.
 * Other scripts poll these flags every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputText : MonoBehaviour
{
    public InputField luc_sifra;
    public InputField omara_sifra;

    public bool pravilno_luc;
    public bool nepravilno_luc;
    public bool nepravilno_omara;
    public bool pravilno_omara;

    public GameObject Nepravilno_luc;
    public GameObject Nepravilno_omara;

    public pogovor12 pogovor12_skripta;

    public omaradilog omaradilog_skripta;

    public GameObject tema_stopnice;

    public void setget_luc()
    {
        if (luc_sifra.text.ToUpper() == "PRIŽGI SE")
        {
            Debug.Log("PRAVILNO!");
            pravilno_luc = true;
            pogovor12_skripta.posebnaFunkcija();
            nepravilno_luc = false;
        }
        else
        {
            // Only activated here; nothing in this method deactivates it again after a later
            // match.
            Nepravilno_luc.SetActive(true);
            nepravilno_luc = true;
        }
    }

    public void setget_omara()
    {
        if(omara_sifra.text.ToUpper() == "STOPNICE")
        {
            Debug.Log("PRAVILNO!");
            pravilno_omara = true;
            nepravilno_omara = false;
            tema_stopnice.SetActive(false);
            omaradilog_skripta.posebnaFunkcijao();

        }
        else
        {
            Nepravilno_omara.SetActive(true);
            nepravilno_omara = true;
        }
    }
    void Start()
    {
        pravilno_luc = false;
        nepravilno_luc = false;

        pravilno_omara = false;
        nepravilno_omara = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
