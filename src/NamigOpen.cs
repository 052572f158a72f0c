using UnityEngine;

public class NamigOpen : MonoBehaviour
{
    public GameObject Panel_namig;

    public PlayerMove premikanje;

    public GameObject Panel_meni;
    public GameObject dialog;

    // Start is called before the first frame update
    void Start()
    {
        Panel_namig.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OpenPanel()
    {
        // Blocked while the menu or dialogue is open, mirroring MeniOpen.
        if (Panel_namig != null && !Panel_meni.activeSelf && !dialog.activeSelf)
        {
           Panel_namig.SetActive(true);
           Time.timeScale = 0;
           premikanje.canMove = false;
        }
    }
}
