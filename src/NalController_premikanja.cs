using UnityEngine;

public class NalController_premikanja : MonoBehaviour
{
    public GameObject nal_vitez;
    public GameObject nal_izbire;
    public GameObject nal_izb1;
    public GameObject nal_izb2;
    public GameObject nal_izb3;

    public PlayerMove premikanje;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Any open task panel forces movement off every frame. This never sets it true, so other
        // scripts must re-enable it after all panels close.
        if(nal_vitez.activeSelf == true || nal_izbire.activeSelf == true || nal_izb1.activeSelf == true || nal_izb2.activeSelf  == true || nal_izb3.activeSelf == true)
        {
            premikanje.canMove = false;
        }
        
    }
}
