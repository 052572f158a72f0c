/*
 * Makes an item draggable and, when it is released over the collider named "Naloga_kamin", sets
 * pokaziKolo and hides the item by scaling it to zero. Naloga_kamin_kolo and
 * Naloga_kamin_kolo_vrtenjeUI read that flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class DragDrop_kolo : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    Vector2 startPosition;
    bool isTouchingDropArea;
    public bool pokaziKolo;

    void Start()
    {
        isTouchingDropArea = false;
        pokaziKolo = false;
    }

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
        // Scaling to zero hides the item but keeps the object active, so other scripts can still
        // find it by name and read pokaziKolo.
        if (isTouchingDropArea)
        {
            Debug.Log("SPUST");
            pokaziKolo = true;
            this.gameObject.transform.localScale = new Vector2(0f, 0f);
        }

        // The item goes back to where the drag began on every release, successful or not.
        transform.position = startPosition;
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Naloga_kamin")
        {
            isTouchingDropArea = true;
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        if (other.name == "Naloga_kamin")
        {
            isTouchingDropArea = false;
        }
    }
}
