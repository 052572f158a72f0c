/*
 * Each frame while skripta_omara is set, activates this object, freezes movement and copies
 * pokazi_nal_omara from the Luc_dragDrop on luc_prefabs(Clone). Once that flag is true it hands
 * over to Naloga_omara and deactivates itself.
 */
using UnityEngine;

public class Naloga_omara_open : MonoBehaviour
{

    public GameObject notranjost_omare;
    public Omara_odpri skripta_omara;
    public PlayerMove premikanje;

    public GameObject luc_prefab;
    private bool show = false;

    public GameObject Naloga_omara;
    // Start is called before the first frame update
    void Start()
    {
        show = false;
    }

    // Update is called once per frame
    void Update()
    {
        
        if(skripta_omara) 
        { 
            gameObject.SetActive(true);
            premikanje.canMove = false;
            // Find returns null until the item is instantiated, so show stays false until then.
            if (GameObject.Find("luc_prefabs(Clone)"))
            {
                Luc_dragDrop skripta_luc_pokazi = GameObject.Find("luc_prefabs(Clone)").GetComponent<Luc_dragDrop>();
                show = skripta_luc_pokazi.pokazi_nal_omara;
            }
        }
       
        
        if(show)
        {
            premikanje.canMove = false;
            Naloga_omara.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
