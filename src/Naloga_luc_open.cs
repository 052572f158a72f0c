using UnityEngine;

public class Naloga_luc_open : MonoBehaviour
{

    public Stikalo_on skripta_stikalo;
    public InputText pravilnost;
    public PlayerMove premikanje;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reopens and relocks every frame while the switch stays on, so closing only sticks after
        // the password.
        if (skripta_stikalo.stikalo_on == true)
        {
           gameObject.SetActive(true);
            premikanje.canMove = false;
        }
        // Checked second, so a correct password wins over the switch in the same frame.
        if(pravilnost.pravilno_luc == true)
        {
            premikanje.canMove = true;
            gameObject.SetActive(false);
        }
    }
}
