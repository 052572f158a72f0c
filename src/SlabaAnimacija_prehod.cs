using UnityEngine;
using UnityEngine.SceneManagement;

public class SlabaAnimacija_prehod : MonoBehaviour
{
    private bool WalkedOverObject;
    // Start is called before the first frame update
    void Start()
    {
        WalkedOverObject = false;
    }

    // Update is called once per frame
    void Update()
    {
        // No key is needed, and the bad ending loads as soon as the matching object enters.
        if (WalkedOverObject == true)
        {
            SceneManager.LoadScene("Končna animacija - slaba");
        }
    }
    public void OnTriggerEnter2D(Collider2D other)
     {
         // The match uses the exact object name, so renaming that object stops the trigger.
         if(other.name == "zapornik stoji")
         {
            Debug.Log("we are over  area");
            WalkedOverObject = true;
         }
     }
     public void OnTriggerExit2D(Collider2D other)
        {
         WalkedOverObject = false;
        }
}
