/*
 * Lets this object be dragged onto one of eight slot objects and keeps it pinned to that slot
 * afterwards. The trigger callbacks record which slot it overlaps in st_kvadrata and
 * isTouchingDropArea. OnEndDrag turns that into the spust flag, and Update then copies the chosen
 * slot's position onto the object every frame, so it follows the slot if the slot moves. The four
 * Stolpec references act as a gate: while any of them reports a drag, slot enter and exit events
 * are ignored.
 */
using System.Runtime.ConstrainedExecution;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;

public class CollisionWith : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    Vector2 startPosition;
    public GameObject kvadr1;
    public GameObject kvadr2;
    public GameObject kvadr3;
    public GameObject kvadr4;
    public GameObject kvadr5;
    public GameObject kvadr6;
    public GameObject kvadr7;
    public GameObject kvadr8;
    bool isTouchingDropArea;

    /// <summary>
    /// Flat list of slot coordinates in pairs: slot n has its x at index 2n-2 and its y at index
    /// 2n-1.
    /// </summary>
    List<float> tabela = new List<float>();
    /// <summary>
    /// Current slot number: 0 means none, and 1 to 8 match the slots named kvadr1 to kvadr8.
    /// </summary>
    int st_kvadrata;
    bool spust;

    // za ostale skripte
    public Stolpec1 move1;
    public Stolpec2 move2;
    public Stolpec3 move3;
    public Stolpec4 move4;

    void Start()
    {
        isTouchingDropArea = false;
        st_kvadrata = 0;
        spust = false;
    }

    void Update()
    {
        // Rebuilt from the live RectTransforms every frame, so a slot that moves is followed at
        // once.
        tabela.Clear();
        tabela.Add(kvadr1.GetComponent<RectTransform>().position.x);
        tabela.Add(kvadr1.GetComponent<RectTransform>().position.y);
        tabela.Add(kvadr2.GetComponent<RectTransform>().position.x);
        tabela.Add(kvadr2.GetComponent<RectTransform>().position.y);
        tabela.Add(kvadr3.GetComponent<RectTransform>().position.x);
        tabela.Add(kvadr3.GetComponent<RectTransform>().position.y);
        tabela.Add(kvadr4.GetComponent<RectTransform>().position.x);
        tabela.Add(kvadr4.GetComponent<RectTransform>().position.y);
        tabela.Add(kvadr5.GetComponent<RectTransform>().position.x);
        tabela.Add(kvadr5.GetComponent<RectTransform>().position.y);
        tabela.Add(kvadr6.GetComponent<RectTransform>().position.x);
        tabela.Add(kvadr6.GetComponent<RectTransform>().position.y);
        tabela.Add(kvadr7.GetComponent<RectTransform>().position.x);
        tabela.Add(kvadr7.GetComponent<RectTransform>().position.y);
        tabela.Add(kvadr8.GetComponent<RectTransform>().position.x);
        tabela.Add(kvadr8.GetComponent<RectTransform>().position.y);

        // spust is only set on a drop with st_kvadrata from 1 to 8, and only that slot's own exit
        // resets it to 0, never while a column is dragged.
        if (spust)
        {
            // Example: with st_kvadrata 3 the indices are 4 and 5, which hold kvadr3's x and y.
            transform.position = new Vector2(tabela[(2 * st_kvadrata) - 2], tabela[(2 * st_kvadrata) - 1]);
        }

    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Cleared first, so Update stops snapping the object back to its slot while it is being
        // dragged.
        spust = false;
        startPosition = transform.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // The snap is applied by the next Update, not here.
        if(isTouchingDropArea)
        {
            spust = true;

        }
        else
        {
            // A drop away from every slot leaves the object where the pointer let go.
            transform.position = eventData.position;
            st_kvadrata = 0;
            spust = false;
        }
        
        
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        // The same flags tested here are set by the Stolpec scripts from begin drag until end
        // drag.
        if(!move1.premik1 && !move2.premik2 && !move3.premik3 && !move4.premik4)
        {
            // Names must match exactly. Only the slot just entered sets st_kvadrata, so the most
            // recently entered slot wins.
            if (other.name == "kvadr1")
            {
                isTouchingDropArea = true;
                st_kvadrata = 1;

            }
            if (other.name == "kvadr2")
            {
                isTouchingDropArea = true;
                st_kvadrata = 2;
            }
            if (other.name == "kvadr3")
            {
                isTouchingDropArea = true;
                st_kvadrata = 3;
            }
            if (other.name == "kvadr4")
            {
                isTouchingDropArea = true;
                st_kvadrata = 4;
            }
            if (other.name == "kvadr5")
            {
                isTouchingDropArea = true;
                st_kvadrata = 5;
            }
            if (other.name == "kvadr6")
            {
                isTouchingDropArea = true;
                st_kvadrata = 6;
            }
            if (other.name == "kvadr7")
            {
                isTouchingDropArea = true;
                st_kvadrata = 7;
            }
            if (other.name == "kvadr8")
            {
                isTouchingDropArea = true;
                st_kvadrata = 8;
            }
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        // Only leaving the recorded slot clears the state. Example: if the object overlaps kvadr2
        // and then enters kvadr3, leaving kvadr2 changes nothing.
        if (!move1.premik1 && !move2.premik2 && !move3.premik3 && !move4.premik4 && other.name == "kvadr" + st_kvadrata)
        {
            isTouchingDropArea = false;
            st_kvadrata = 0;
        }
    }
}
