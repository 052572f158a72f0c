using UnityEngine;

public class Naloga_izbire_open : MonoBehaviour
{
    public GameObject Naloga_izbire;
    public PlayerMove premikanje;

    public void OpenePanel()
    {
        // With no panel assigned this does nothing, and movement stays as it was.
        if(Naloga_izbire != null)
        {
            Naloga_izbire.SetActive(true);
            premikanje.canMove = false;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
