/*
 * Lets the player drag a UI item with the pointer. If the item is released while its trigger
 * overlaps the collider named notranjost_omare, it is zero-scaled and pokazi_nal_omara is raised.
 * Naloga_omara_open reads that flag from the scene object named luc_prefabs(Clone).
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Luc_dragDrop : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{

    private Vector2 startPosition;
    private bool isTouchingDropArea = false;

    public bool pokazi_nal_omara = false;

    // Start is called before the first frame update
    void Start()
    {
        isTouchingDropArea = false;
        pokazi_nal_omara = false;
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
            pokazi_nal_omara = true;
            gameObject.transform.localScale = new Vector2(0,0);
        }
        // Always runs, so every release puts the item back at its drag start, including after a
        // counted drop.
        transform.position = startPosition;
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "notranjost_omare")
        {
            isTouchingDropArea = true;
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        if (other.name == "notranjost_omare")
        {
            isTouchingDropArea = false;
        }
    }
}
