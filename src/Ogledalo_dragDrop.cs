/*
 * Lets the player drag a UI item with the pointer. If it is released over the collider named
 * Naloga_luc, it is zero-scaled and pokaziOgledalo is raised. Naloga_luc_ogledalo reads that flag
 * from ogledalo_prefabs(Clone) and scales itself up in response. Trigger enter and exit log and
 * track the overlap.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Ogledalo_dragDrop : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    private Vector2 startPosition;
    private bool isTouchingDropArea = false;

    public bool pokaziOgledalo = false;

    // Start is called before the first frame update
    void Start()
    {
        isTouchingDropArea = false;
        pokaziOgledalo = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        startPosition = transform.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (isTouchingDropArea)
        {
            Debug.Log("SPUST");
            pokaziOgledalo = true;
            gameObject.transform.localScale = new Vector2(0, 0);
        }
        
        // Runs after the drop check in every case, so the item always returns to its drag start.
        transform.position = startPosition;
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.name == "Naloga_luc")
        {
            Debug.Log("we are over drop area");
            isTouchingDropArea = true;
            
        } 
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        if(other.name == "Naloga_luc")
        {
            Debug.Log("we are NOT over drop area");
            isTouchingDropArea = false;
        }
    }
}
