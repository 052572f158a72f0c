using UnityEngine;

public class Naloga_luc_ogledalo : MonoBehaviour
{
    public GameObject ogledalo_zrcaljeno;
    public GameObject ogledalo_prefab;

    private bool show;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden by zero scale rather than deactivation so Update keeps running.
        gameObject.transform.localScale = new Vector2(0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Finds the mirror by its instantiated name; the lookup runs every frame.
        if (GameObject.Find("ogledalo_prefabs(Clone)"))
        {
            Ogledalo_dragDrop skripta_ogledalo = GameObject.Find("ogledalo_prefabs(Clone)").GetComponent<Ogledalo_dragDrop>();
            show = skripta_ogledalo.pokaziOgledalo;
        }
        
        // Once shown it never hides again, even if the flag later changes.
        if (show)
        {
            gameObject.transform.localScale = new Vector2(1, 1);
        }
        
    }
}
