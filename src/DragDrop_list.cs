/*
 * Lets a loose page UI element be dragged with the pointer. Dropping it while it overlaps the
 * object named Naloga_vitez sets pokaziList and shrinks it to zero scale. Naloga_vitez_knjige
 * reads that flag from the spawned clone to show the separate page image.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class DragDrop_list : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector2 startPosition;

    /// <summary>
    /// Changed only by trigger enter and exit with a collider named Naloga_vitez, so leaving some
    /// other collider does not clear it.
    /// </summary>
    private bool isTouchingDropArea;

    public bool pokaziList;

    // Start is called before the first frame update
    void Start()
    {
        isTouchingDropArea = false;
        pokaziList = false;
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
        if(isTouchingDropArea)
        {
           Debug.Log("SPUST");
           pokaziList = true; 
           // Zero scale hides the page but keeps it active, so GameObject.Find can still locate it
           // and read pokaziList.
           this.gameObject.transform.localScale = new Vector2(0,0);
        }
        // Every drop returns the page to its start position, whether or not it was accepted.
        transform.position = startPosition;
    }

     public void OnTriggerEnter2D(Collider2D other)
     {
         if(other.name == "Naloga_vitez")
         {
            isTouchingDropArea = true;
         }
     }
     public void OnTriggerExit2D(Collider2D other)
     {
         if(other.name == "Naloga_vitez")
         {
            isTouchingDropArea = false;
         }
     }
}
