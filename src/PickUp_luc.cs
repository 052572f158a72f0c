/*
 * Puts this pickup into the first free inventory slot when the player presses Space inside its
 * trigger and InputText reports pravilno_luc. A luc_prefab copy is created under that slot's
 * transform, the slot is marked in polno, and this scene object is destroyed.
 */
using UnityEngine;

public class PickUp_luc : MonoBehaviour
{

    public InventoryHandler player_script;

    public GameObject luc_prefab;

    private bool WalkedOverObject;
    public InputText lahko_poberem;

    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject && lahko_poberem.pravilno_luc)
        {
            // If every polno entry is already true, no slot is found and the pickup stays where it
            // is.
            for (int i = 0; i < player_script.slots.Length; ++i)
            {
                if (!player_script.polno[i])
                {
                    player_script.polno[i] = true;
                    Instantiate(luc_prefab, player_script.slots[i].transform, false);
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
