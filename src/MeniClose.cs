using UnityEngine;

public class MeniClose : MonoBehaviour
{
    public GameObject Panel_meni;
    public PlayerMove premikanje;

    public void ClosePanel()
    {
        // Unity's bool conversion is false for destroyed objects as well as null.
        if (Panel_meni)
        {
            Panel_meni.SetActive(false);
            // Undoes the pause set when the menu was opened.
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
