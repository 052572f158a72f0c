using UnityEngine;

public class MeniOpen : MonoBehaviour
{
    public GameObject Panel_meni;

    public PlayerMove premikanje;

    public GameObject Panel_namig;
    public GameObject dialog;

    // Start is called before the first frame update
    void Start()
    {
       // The menu starts hidden whatever its state in the scene.
       Panel_meni.SetActive(false); 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OpenPanel()
    {
        // Only one overlay at a time: blocked while the hint or dialogue is shown.
        if (Panel_meni != null && !Panel_namig.activeSelf && !dialog.activeSelf)
        {
           Panel_meni.SetActive(true);
           // Pausing stops FixedUpdate physics and WaitForSeconds timers until ClosePanel restores
           // it.
           Time.timeScale = 0;
           premikanje.canMove = false;
        }
    }
}
