/*
 * When a collider named Gumb_omara enters this trigger, the open cabinet is shown in place of the
 * closed one. This happens once per entry. While this object is active, it also keeps the player
 * frozen every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class jetnik_gumb : MonoBehaviour
{
    private bool WalkedOverObject;
    public PlayerMove premik;

    public GameObject omara_odprta;
    public GameObject omara_zaprta;

    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;
    }

    // Update is called once per frame
void Update()
    {
        if (WalkedOverObject == true)
        {
            omara_odprta.SetActive(true);
            omara_zaprta.SetActive(false);
            WalkedOverObject = false;
        }
        // Update runs only on an active object, so this check always passes. The player stays
        // frozen for as long as this object is active.
        if(this.gameObject.activeSelf == true)
        {
          premik.canMove = false;
        }
    }
    public void OnTriggerEnter2D(Collider2D other)
     {
         if(other.name == "Gumb_omara")
         {
            WalkedOverObject = true;
         }
     }
     public void OnTriggerExit2D(Collider2D other)
        {
         WalkedOverObject = false;
        }
}
