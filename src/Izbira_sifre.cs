/*
 * Three buttons record which task the player picked. On the next Update the choice panel is hidden
 * and the matching task panel is opened. ChoiceMade is reset to 0 so this happens once per click.
 * Choosing option 2 also sets vrti_kolo, which the wheel scripts read before they rotate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Izbira_sifre : MonoBehaviour
{
    public GameObject Naloga_izbira;
    public int ChoiceMade;

    public GameObject Naloga_izb1;
    public GameObject Naloga_izb2;
    public GameObject Naloga_izb3;

    public PlayerMove premikanje;

    public bool vrti_kolo;

    public void ChoiceOption1()
     {
         ChoiceMade = 1; 
     }
     public void ChoiceOption2()
     {
         ChoiceMade = 2; 
     }
     public void ChoiceOption3()
     {
         ChoiceMade = 3;
     }  

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
         // A value above 3 hides the choice panel without matching any branch. It is never reset,
         // so the same thing repeats every frame.
         if(ChoiceMade >= 1)
         {
             Naloga_izbira.SetActive(false);
             if(ChoiceMade == 1)
             {
                 Naloga_izb1.SetActive(true);
                 ChoiceMade = 0;
             }
             if(ChoiceMade == 2)
             {
                Naloga_izb2.SetActive(true);
                // Nothing in this class clears vrti_kolo, so the wheel keeps responding after the
                // choice is made.
                vrti_kolo = true;
                ChoiceMade = 0;
             }
             if(ChoiceMade == 3)
             {
                 Naloga_izb3.SetActive(true); 
                 ChoiceMade = 0;
             }
         }  
    }
}
