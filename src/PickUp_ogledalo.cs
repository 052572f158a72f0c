/*
 * Puts this pickup into the first free inventory slot when the player presses Space inside its
 * trigger. An ogledalo_prefab copy is created under that slot's transform, the slot is marked in
 * polno, and this scene object is destroyed.
 */
using UnityEngine;

public class PickUp_ogledalo : MonoBehaviour
{
    public InventoryHandler player_script;

    public GameObject ogledalo_prefab;

    private bool WalkedOverObject;

    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && WalkedOverObject)
        {
            
            for (int i = 0; i < player_script.slots.Length; ++i)
            {
                
                if (!player_script.polno[i])
                {
                    player_script.polno[i] = true;
                    Instantiate(ogledalo_prefab, player_script.slots[i].transform, false);
                    // Destroy only takes effect at the end of the frame, so the break is what
                    // stops this press from filling more slots.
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
