/*
 * Picks up this world item on Space while the player is inside the trigger. It spawns kolo_prefab
 * into the first free inventory slot and destroys the world copy. InventoryHandler's slots and
 * polno arrays are read and updated by index.
 */
using UnityEngine;


public class PickUp_kolo : MonoBehaviour
{
    public InventoryHandler player_script;
    public GameObject kolo_prefab;
    bool WalkedOverObject;

    void Start()
    {
        WalkedOverObject = false;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject == true)
        {
            // Takes the lowest free index. When no slot is free, nothing happens and the item
            // stays in the world.
            for (int i = 0; i < player_script.slots.Length; i++)
            {
                if (!player_script.polno[i])
                {
                    player_script.polno[i] = true;
                    // The clone's name with "(Clone)" appended is what Naloga_kamin_kolo and
                    // Naloga_kamin_kolo_vrtenjeUI look up.
                    Instantiate(kolo_prefab, player_script.slots[i].transform, false);
                    // break ensures exactly one slot is filled before the deferred Destroy removes
                    // this object.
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
        WalkedOverObject = false;
    }
}
