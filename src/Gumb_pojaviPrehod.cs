/*
 * Shows the open cabinet in place of the closed one when the player presses space inside this
 * trigger. It does this only once InputText3 reports the second password solved. Start forces the
 * closed state at scene start.
 */
using UnityEngine;

public class Gumb_pojaviPrehod : MonoBehaviour
{
    private bool WalkedOverObject;
    public InputText3 sifriral;

    public GameObject omara_zaprta;
    public GameObject omara_odprta;  
    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;
        omara_odprta.SetActive(false);
        omara_zaprta.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // As with the other space-press triggers, the flag is cleared after any press, so a failed
        // attempt needs the player to re-enter the trigger.
        if (Input.GetKeyDown("space") && WalkedOverObject == true)
        {
            if(sifriral.pravilno_izb2){
                omara_zaprta.SetActive(false);
                omara_odprta.SetActive(true);
            }
            WalkedOverObject = false;
        }
    }
    public void OnTriggerEnter2D(Collider2D other)
     {
         if(other.name == "player")
         {
            WalkedOverObject = true;
         }
     }
     public void OnTriggerExit2D(Collider2D other)
        {
         WalkedOverObject = false;
        }
}
