/*
 * Loads the next scene in build order when the player presses Space inside this trigger. This only
 * happens once tema_stopnice is inactive, which InputText.setget_omara does on a correct answer.
 * Any collider leaving the trigger clears the overlap flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Stopnice : MonoBehaviour
{
    public GameObject tema_stopnice;
    private bool WalkedOverObject;
    // Start is called before the first frame update
    void Start()
    {
         

    }

    // Update is called once per frame
    void Update()
    {
        if (tema_stopnice.activeSelf == false && Input.GetKeyDown(KeyCode.Space) && WalkedOverObject)
        {
            
            WalkedOverObject = false;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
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
