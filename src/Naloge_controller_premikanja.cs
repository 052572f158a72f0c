/*
 * Blocks player movement whenever any of the four task panels is active.
 */
using UnityEngine;

public class Naloge_controller_premikanja : MonoBehaviour
{
    public GameObject nal_kamin;
    public GameObject nal_slika;
    public GameObject nal_preproga;
    public GameObject zakl_omara;
    public PlayerMove premikanje;

    void Start()
    {
    }

    void Update()
    {
        // Only ever sets canMove to false. Re-enabling comes from the close scripts, and while a
        // panel stays active this sets false again every frame.
        if(nal_kamin.activeSelf || nal_slika.activeSelf || nal_preproga.activeSelf || zakl_omara.activeSelf)
        {
            premikanje.canMove = false;
        }
    }
}
