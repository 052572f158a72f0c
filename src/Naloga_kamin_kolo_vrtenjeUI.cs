/*
 * Shows a UI copy of the wheel once the dragged item reports pokaziKolo. While the pointer is held
 * down on it, the copy takes the rotation angle computed by Naloga_kamin_kolo_vrtenje.
 * EventTrigger supplies the pointer callbacks, which toggle dragging.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Naloga_kamin_kolo_vrtenjeUI : EventTrigger
{
    public Camera cam;
    public Canvas myCanvas;
    public Transform target;
    public float rotationSpeed = 100f;

    /// <summary>
    /// True only between a pointer down and a pointer up on this object.
    /// </summary>
    bool dragging;

    public Naloga_kamin_kolo_vrtenje kot;

    public bool pokazi_fake;

    void Start()
    {
        gameObject.transform.localScale = new Vector2(0f, 0f);
    }

    void Update()
    {
        if (GameObject.Find("kolo_prefab(Clone)"))
        {
            DragDrop_kolo drag_kolo = GameObject.Find("kolo_prefab(Clone)").GetComponent<DragDrop_kolo>();
            pokazi_fake = drag_kolo.pokaziKolo;
        }

        // Rotation needs both conditions: the item must have been placed, and the pointer must be
        // held down.
        if (pokazi_fake)
        {
            gameObject.transform.localScale = new Vector2(1f, 1f);

            if(dragging)
            {
                RotateObject();
            }
        }

    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        dragging = true;
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        dragging = false ;
    }


    void RotateObject()
    {
        Vector2 uiOffset;
        RectTransformUtility.ScreenPointToLocalPointInRectangle((RectTransform)myCanvas.transform, Input.mousePosition, myCanvas.worldCamera, out uiOffset);
        Vector3 mousePos = Input.mousePosition;
        mousePos.z = ((myCanvas.transform.TransformPoint(uiOffset).y) - (myCanvas.transform.TransformPoint(uiOffset).y));
        cam.ScreenToWorldPoint(mousePos);

        // The target angle comes only from kot.angle, which freezes once the kamin answer is
        // correct. Slerp clamps t to 1 here as well.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, kot.angle), rotationSpeed * Time.deltaTime);
    }
}
