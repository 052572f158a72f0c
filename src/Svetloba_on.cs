using UnityEngine;

/// <summary>
/// Switches the room from dark to lit once the lamp password is solved.
/// </summary>
public class Svetloba_on : MonoBehaviour
{
    public GameObject tema;
    public GameObject petrolejka_glow;
    public GameObject luc_ugasnjena;
    public GameObject luc_prizgana;
    public InputText odstrani_temo;
    // Start is called before the first frame update
    void Start()
    {
        luc_prizgana.SetActive(false);
        tema.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Applied every frame afterwards; nothing turns the darkness back on.
        if (odstrani_temo.pravilno_luc)
        {
            tema.SetActive(false);
            petrolejka_glow.SetActive(false);
            luc_ugasnjena.SetActive(false);
            luc_prizgana.SetActive(true);
        }
    }
}
