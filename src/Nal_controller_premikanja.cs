using UnityEngine;

public class Nal_controller_premikanja : MonoBehaviour
{

    public GameObject nal_luc;
    public GameObject nal_omara;
    public GameObject notranj_omara;
    public PlayerMove premikanje;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // Only locks movement; releasing it is left to the scripts that close these panels.
        if(nal_luc.activeSelf || notranj_omara.activeSelf || nal_omara.activeSelf)
        {
            premikanje.canMove = false;
        }
    }
}
