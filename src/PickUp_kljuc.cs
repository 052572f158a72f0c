/*
 * Picks up this world item on Space while the player is inside the trigger. It spawns kljuc_prefab
 * into the first free inventory slot and destroys the world copy. InventoryHandler's parallel
 * arrays slots and polno mark which slots are used.
 */
using UnityEngine;


public class PickUp_kljuc : MonoBehaviour
{
    public InventoryHandler player_script;
    public GameObject kljuc_prefab;
    bool WalkedOverObject;


    void Start()
    {
        WalkedOverObject = false;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject == true)
        {
            // Scans from index 0 and takes the first slot whose polno entry is false.
            for (int i = 0; i < player_script.slots.Length; i++)
            {
                if (!player_script.polno[i])
                {
                    player_script.polno[i] = true;
                    // Passing false places the copy at the slot's local origin. Unity names the
                    // copy after the prefab with "(Clone)" appended, which is the name
                    // Zaklenjena_omara_close searches for.
                    Instantiate(kljuc_prefab, player_script.slots[i].transform, false);
                    // Destroy takes effect at the end of the frame, and break stops the copy from
                    // going into more slots.
                    Destroy(gameObject);
                    WalkedOverObject = false;
                    break;
                }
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
        // If every slot is full, the loop does nothing and the item stays. Leaving the trigger
        // clears the flag.
        WalkedOverObject = false;
    }






}
