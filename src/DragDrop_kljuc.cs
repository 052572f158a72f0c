/*
 * Lets the player drag a UI item with the pointer. If the item is released while its 2D trigger
 * overlaps the collider named Zaklenjena_omara, it is hidden by scaling it to zero and
 * pokazi_odprto_omaro is raised for other scripts to read. Trigger enter and exit events keep the
 * overlap flag current during the drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragDrop_kljuc : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{

    private Vector2 startPosition;
    private bool isTouchingDropArea = false;

    public bool pokazi_odprto_omaro = false;

    // Start is called before the first frame update
    void Start()
    {
        isTouchingDropArea = false;
       pokazi_odprto_omaro = false;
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
            pokazi_odprto_omaro = true;
            gameObject.transform.localScale = new Vector2(0,0);
        }

        // This runs whether or not the drop counted, so a released item always returns to where
        // the drag began, including a zero-scaled one.
        transform.position = startPosition;
        
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Zaklenjena_omara")
        {
            isTouchingDropArea = true;
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        if (other.name == "Zaklenjena_omara")
        {
            isTouchingDropArea = false;
        }
    }
}
