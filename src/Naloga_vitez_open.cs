/*
 * Pressing space inside this trigger opens the knight task panel and freezes the player, unless
 * the knight password is already solved. The first press also shows the Namig hint once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Naloga_vitez_open : MonoBehaviour
{
    private bool WalkedOverObject;
    public GameObject Naloga_vitez;
    public InputText3 pravilno;
    public PlayerMove premikanje;
    public GameObject Namig;

    /// <summary>
    /// One-shot guard, so Namig is activated only on the first press. InputText3 hides it again
    /// when the knight password is solved.
    /// </summary>
    private bool i;
    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;
        i = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("space") && WalkedOverObject == true)
        {
            if(i == true)
            {
              Namig.SetActive(true);
              i = false;
            }
            WalkedOverObject = false;
            // Once pravilno_vitez is true, a press does nothing except clear the flag, so the
            // panel cannot be reopened.
            if(pravilno.pravilno_vitez == false){
                Naloga_vitez.SetActive(true);
                premikanje.canMove = false;   
            } 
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
