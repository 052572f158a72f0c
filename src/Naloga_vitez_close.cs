using UnityEngine;

public class Naloga_vitez_close : MonoBehaviour
{
    public InputText3 pravilnost;
    public PlayerMove premikanje;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Once the knight answer is correct, this frees movement and deactivates itself, which
        // also stops this Update.
        if(pravilnost.pravilno_vitez == true)
        {
            premikanje.canMove = true;
            this.gameObject.SetActive(false);
        }
    }
}
