/*
 * Keeps this object hidden and potrebujem_se visible until the dragged item reports pokaziKolo,
 * then swaps the two.
 */
using UnityEngine;

public class Naloga_kamin_kolo : MonoBehaviour
{
    bool show;
    public GameObject potrebujem_se;

    void Start()
    {
        gameObject.transform.localScale = new Vector2(0f, 0f);
        potrebujem_se.SetActive(true);
    }
        
    void Update()
    {
        // Looks the item up by name every frame. If the item is not found, show keeps the value it
        // last read.
        if(GameObject.Find("kolo_prefab(Clone)"))
        {
            DragDrop_kolo drag_kolo = GameObject.Find("kolo_prefab(Clone)").GetComponent<DragDrop_kolo>();
            show = drag_kolo.pokaziKolo;
        }

        // Setting the scale to 1 restores the size that was zeroed in Start.
        if (show)
        {
            gameObject.transform.localScale = new Vector2(1f, 1f);
            potrebujem_se.SetActive(false);
        }
    }
}
