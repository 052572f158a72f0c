using UnityEngine;

public class Naloga_luc_close : MonoBehaviour
{
    public GameObject Naloga_luc;

    public PlayerMove premikanje;

    public void ClosePanel()
    {
        // Unity's bool conversion is false for destroyed objects as well as null.
        if (Naloga_luc)
        {
            Naloga_luc.SetActive(false);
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
