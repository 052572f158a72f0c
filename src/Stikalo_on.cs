/*
 * Sets stikalo_on when the player presses Space inside this trigger. While InputText has not
 * reported pravilno_luc, the press also activates Naloga_luc. Each press clears WalkedOverObject,
 * so another press needs the player to leave and come back in.
 */
using UnityEngine;

public class Stikalo_on : MonoBehaviour
{
    private bool WalkedOverObject;
    public bool stikalo_on;
    public GameObject Naloga_luc;

    public InputText pravilno;

    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;
        stikalo_on = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject) 
        {
            
            stikalo_on = true;
            WalkedOverObject = false;

            if(pravilno.pravilno_luc == false)
            {
                Naloga_luc.SetActive(true);
            }

        }
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "player")
        {
            WalkedOverObject = true;
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        WalkedOverObject = false;
    }
}
