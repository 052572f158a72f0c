/*
 * Drags this object with the pointer and leaves it where it is released. premik4 is public and
 * stays true for the whole drag, so CollisionWith can ignore slot triggers while this column
 * moves.
 */
using System.Runtime.ConstrainedExecution;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;

public class Stolpec4 : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    Vector2 startPosition;
    public bool premik4;

    void Start()
    {
        premik4 = false;
    }

    void Update()
    {

    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        startPosition = transform.position;
        // Set at the start of the drag and again on every drag step.
        premik4 = true;
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
        premik4 = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
        // Cleared only here; the column stays at the release point.
        premik4 = false;
    }
}
