/*
 * Loads the good-ending scene when the player stands inside this trigger and presses space. It
 * does this only after the second-choice password has been accepted by InputText3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DobraAnimacija_prehod : MonoBehaviour
{
    private bool WalkedOverObject;
    public InputText3 sifriral;  
    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;
    }

    // Update is called once per frame
    void Update()
    {
        // If space is pressed while the second password is still unsolved, the flag is only
        // cleared. The player must then leave and re-enter the trigger, which runs
        // OnTriggerEnter2D again, before another press counts.
        if (Input.GetKeyDown("space") && WalkedOverObject == true)
        {
            if(sifriral.pravilno_izb2){
                SceneManager.LoadScene("Končna animacija - dobra");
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
