using UnityEngine;

public class NamigClose : MonoBehaviour
{
    public GameObject Panel_namig;
    public PlayerMove premikanje;

    public void ClosePanel()
    {
        // Unity's bool conversion is false for destroyed objects as well as null.
        if (Panel_namig)
        {
            Panel_namig.SetActive(false);
            // Undoes the pause set when the hint panel was opened.
            Time.timeScale = 1;
            premikanje.canMove = true;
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
