/*
 * Checks four typed passwords against fixed phrases. The input is upper-cased first, so letter
 * case does not matter, but spaces and accented letters must match exactly. A correct answer sets
 * a pravilno_* flag that other scripts poll, hides the matching panel and starts a dialog script.
 * A wrong answer shows an error object and sets the nepravilno_* flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InputText3 : MonoBehaviour
{
    public InputField vitez_sifra;
    public InputField izb1_sifra;
    public InputField izb2_sifra;
    public InputField izb3_sifra;

    /// <summary>
    /// Polled by other scripts. Namigi3 reads every pravilno_* flag, and pravilno_izb2 gates both
    /// the cabinet and the good-ending trigger.
    /// </summary>
    public bool pravilno_vitez;
    public bool nepravilno_vitez;
    public bool pravilno_izb1;
    public bool nepravilno_izb1;
    public bool pravilno_izb2;
    public bool nepravilno_izb2;
    public bool pravilno_izb3;
    public bool nepravilno_izb3;

    public dialog31 dialog31_skripta;

    public GameObject Nepravilno_vitez;
    public GameObject Nepravilno_izb1;
    public GameObject Nepravilno_izb2;
    public GameObject Nepravilno_izb3;

    public GameObject Namig;

    public GameObject Naloga_izb1;
    public GameObject Naloga_izb2;
    public GameObject Naloga_izb3;

    public dobro dobro_skripta;
    public srednje srednje_skripta;
    public nic nic_skripta;

    public PlayerMove premikanje;

    public void setget_vitez()
    {
        // A wrong attempt never clears pravilno_vitez, so once it is solved the knight task stays
        // solved.
        if(vitez_sifra.text.ToUpper() == "PAZI KOMU ZAUPAŠ")
        {
            Debug.Log("PRAVILNO!");
            Namig.SetActive(false);
            pravilno_vitez = true;
            // Starts the dialog that, on its last sentence, opens the choice panel. The next task
            // therefore depends on this call.
            dialog31_skripta.posebnaFunkcijam();
            nepravilno_vitez = false;
        }
        else{
            // None of these methods hide the error objects again, so an error stays visible after
            // a later correct answer unless something else hides it.
            Nepravilno_vitez.SetActive(true);
            nepravilno_vitez = true;
        }
    }

    public void setget_izb1()
    {
        if(izb1_sifra.text.ToUpper() == "PRITISNI GUMB ZA IZHOD")
        {
            Debug.Log("PRAVILNO!");
            pravilno_izb1 = true;
            nepravilno_izb1 = false;
            Naloga_izb1.SetActive(false);
            // The started dialog resets canMove to false every frame while it runs. So whether
            // these methods set true or false, movement returns only when the dialog ends.
            premikanje.canMove = false;
            nic_skripta.posebnaFunkcijanic();
        }
        else{
            Nepravilno_izb1.SetActive(true);
            nepravilno_izb1 = true;
        }
    }

    public void setget_izb2()
    {
        if(izb2_sifra.text.ToUpper() == "ŠTLZLURL JŽPD BČ LBKSG")
        {
            Debug.Log("PRAVILNO!");
            pravilno_izb2 = true;
            nepravilno_izb2 = false;
            Naloga_izb2.SetActive(false);
            premikanje.canMove = true;
            dobro_skripta.posebnaFunkcijado();
        }
        else{
            Nepravilno_izb2.SetActive(true);
            nepravilno_izb2 = true;
        }
    }

    public void setget_izb3()
    {
        if(izb3_sifra.text.ToUpper() == "DOHZI AZ BMUG INSITIRP")
        {
            Debug.Log("PRAVILNO!");
            pravilno_izb3 = true;
            nepravilno_izb3 = false;
            Naloga_izb3.SetActive(false);
            premikanje.canMove = true;
            srednje_skripta.posebnaFunkcijasr();
        }
        else{
            Nepravilno_izb3.SetActive(true);
            nepravilno_izb3 = true;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Resets every flag when the scene starts, overriding any values set in the inspector.
        pravilno_vitez = false;
        nepravilno_vitez = false;
        pravilno_izb1 = false;
        nepravilno_izb1 = false;
        pravilno_izb2 = false;
        nepravilno_izb2 = false;
        pravilno_izb3 = false;
        nepravilno_izb3 = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     
}
