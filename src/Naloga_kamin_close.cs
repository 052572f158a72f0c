/*
 * Keeps the Naloga_kamin panel shown and movement blocked while the open script reports kamin_on,
 * and hides it once the kamin answer is correct.
 */
using UnityEngine;

public class Naloga_kamin_close : MonoBehaviour
{
    public Naloga_kamin_open skripta_kamin;
    public InputText2 pravilnost;
    public PlayerMove premikanje;
    
    void Start()
    {
    }
        
    void Update()
    {
        if (skripta_kamin.kamin_on)
        {
            gameObject.SetActive(true);
            premikanje.canMove = false;
        }

        // This check runs second, so in a frame where both conditions hold, the panel ends hidden
        // and movement is re-enabled.
        if(pravilnost.pravilno_kamin)
        {
            premikanje.canMove = true;
            gameObject.SetActive(false);
        }
    }
}
