/*
 * Loads the next scene on Space while the player is inside this trigger. Both omara and pogovor21
 * must be inactive first.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class PrehodNaprej : MonoBehaviour
{
    public GameObject omara;

    bool WalkedOverObject;

    public GameObject pogovor21;

    void Start()
    {
        WalkedOverObject = false;
    }
    void Update()
    {
        // All four conditions must hold in the same frame. The key check comes after the cheap
        // flag checks.
        if (!omara.activeSelf && !pogovor21.activeSelf && Input.GetKeyDown(KeyCode.Space) && WalkedOverObject == true)
        {
            WalkedOverObject = false;
            // Uses the active scene's build index plus one, so the next scene is set by the order
            // in the build settings.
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
