/*
 * Pressing space inside this trigger places a copy of knjiga_prefab into the first free inventory
 * slot and destroys the world object. player_script.polno marks which slots are taken and is
 * indexed alongside slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class PickUp_knjiga : MonoBehaviour
{
    public InventoryHandler player_script;
    public GameObject knjiga_prefab;

    private bool WalkedOverObject;

    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("space") && WalkedOverObject == true)
        {
            // Slots are scanned in order. For example, polno = {true, false, false} puts the book
            // in slot 1. If every slot is full, nothing happens and the flag stays set, so a later
            // press retries.
            for(int i = 0; i < player_script.slots.Length; i++)
            {
                if(player_script.polno[i] == false)
                {
                    player_script.polno[i] = true;
                    // worldPositionStays is false, so the copy takes the slot's local layout. Its
                    // name gets "(Clone)" appended, which is the form Naloga_vitez_knjige searches
                    // for.
                    Instantiate(knjiga_prefab, player_script.slots[i].transform, false);
                    Destroy(this.gameObject);
                    WalkedOverObject = false;
                    break;
                }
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
