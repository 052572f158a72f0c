using UnityEngine;

public class Naloga_omara_close : MonoBehaviour
{
    public InputText pravilno;

    public PlayerMove premikanje;

    public bool zapri_omaro;
    // Start is called before the first frame update
    void Start()
    {
        zapri_omaro = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Deactivating itself stops this Update, so the close runs only once.
        if (pravilno.pravilno_omara) 
        { 
            gameObject.SetActive(false);
            zapri_omaro = true;
            premikanje.canMove = true;
        }
    }
}
