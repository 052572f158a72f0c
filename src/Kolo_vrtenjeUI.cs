/*
 * Rotates this UI element toward the angle that Kolo_vrtenje computes each frame from the mouse.
 * It does so only while the option-2 task has enabled the wheel and a drag is in progress. The
 * drag handlers only switch the dragging flag; the pointer position from the drag events does not
 * feed the angle.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Kolo_vrtenjeUI : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public float rotationSpeed = 100f;
    public Camera cam;
    public Canvas myCanvas;
    public Transform target;

    public Kolo_vrtenje kot;

    public Izbira_sifre delaj;
    private bool dragging;

    Vector2 startPosition;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
     {   
        // Both conditions are checked every frame, so rotation stops as soon as a drag ends or if
        // vrti_kolo is false.
        if(delaj.vrti_kolo)
         {  
             if (dragging)
            {
                RotateObject();
            }
         }  
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        startPosition = transform.position;
        dragging = true;
    }

    public void OnDrag(PointerEventData eventData)
    {
        dragging = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        dragging = false;
    }

    /// <summary>
    /// The rotation step uses t = rotationSpeed * Time.deltaTime. With the default 100 and a 0.02 s
    /// frame, t = 2, which Quaternion.Slerp clamps to 1. The element therefore snaps straight to
    /// kot.angle unless rotationSpeed is set much lower.
    /// </summary>
    void RotateObject()
    {
        Vector2 mousePosition;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out mousePosition);

        Vector3 mousePositionInWorld = Input.mousePosition;
        mousePositionInWorld.z = myCanvas.transform.TransformPoint(mousePosition).y - myCanvas.transform.TransformPoint(mousePosition).y;
        cam.ScreenToWorldPoint(mousePositionInWorld);

        // Smoothly rotate the object towards the wheel's angle
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, kot.angle), rotationSpeed * Time.deltaTime);
    }
}
