/*
 * Checks three InputFields against fixed words and records the outcome in public flags that the
 * panel, hint and open scripts poll. Each setget_ method handles one field: a match sets its
 * pravilno flag, and a mismatch shows that field's error object.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputText2 : MonoBehaviour
{
    public InputField kamin_sifra;
    public InputField slika_sifra;
    public InputField preproga_sifra;
    /// <summary>
    /// None of the pravilno flags is ever reset to false after Start, so solving a puzzle is
    /// permanent.
    /// </summary>
    public bool pravilno_kamin;
    public bool nepravilno_kamin;
    public bool pravilno_slika;
    public bool nepravilno_slika;
    public bool pravilno_preproga;
    public bool nepravilno_preproga;
    public GameObject Nepravilno_kamin;
    public GameObject Nepravilno_slika;
    public GameObject Nepravilno_preproga;

    public void setget_kamin()
    {
        
        // ToUpper makes the check case-insensitive, so lowercase input that matches the word
        // counts as correct.
        if (kamin_sifra.text.ToUpper() == "SLIKA")
        {
            Debug.Log("PRAVILNO!");
            pravilno_kamin = true;
            nepravilno_kamin = false;
        }
        else
        {
            // A wrong answer leaves pravilno_kamin unchanged, and nothing here hides the error
            // object again.
            Nepravilno_kamin.SetActive(true);
            nepravilno_kamin = true;
        }
    }

    public void setget_slika()
    {
        if (slika_sifra.text.ToUpper() == "PREPROGA")
        {
            Debug.Log("PRAVILNO!");
            pravilno_slika = true;
            nepravilno_slika = false;
        }
        else
        {
            Nepravilno_slika.SetActive(true);
            nepravilno_slika = true;
        }
    }

    public void setget_preproga()
    {
        if (preproga_sifra.text.ToUpper() == "OMARA")
        {
            Debug.Log("PRAVILNO!");
            pravilno_preproga = true;
            nepravilno_preproga = false;
        }
        else
        {
            Nepravilno_preproga.SetActive(true);
            nepravilno_preproga = true;
        }
    }

    void Start()
    {
        pravilno_kamin = false;
        nepravilno_kamin = false;
        pravilno_slika = false;
        nepravilno_slika = false;
        pravilno_preproga = false;
        nepravilno_preproga = false;
    }

    void Update()
    {
        

    }

}
