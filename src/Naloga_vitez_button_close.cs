using UnityEngine;

public class Naloga_vitez_button_close : MonoBehaviour
{
    public GameObject Naloga_vitez;
    public PlayerMove premikanje;

    public void ClosePanel()
    {
        // NalController_premikanja re-freezes movement next frame if another task panel is still
        // active.
        if(Naloga_vitez != null)
        {
            Naloga_vitez.SetActive(false);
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
