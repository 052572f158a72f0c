/*
 * Turns this object in world space so it tracks the mouse cursor. This only happens after the item
 * has been placed and before the kamin answer is correct. The angle it computes is public and is
 * copied by Naloga_kamin_kolo_vrtenjeUI.
 */
using UnityEngine;
 

public class Naloga_kamin_kolo_vrtenje : MonoBehaviour
{
    public Camera cam;
    public float rotationSpeed = 100f;

    public float angle;
    public Naloga_kamin_kolo_vrtenjeUI vrti;
    public InputText2 reseno;

    void Start()
    {
        gameObject.transform.localScale = new Vector2(0f, 0f);
    }

    void Update()
    {
        // After pravilno_kamin turns true, angle stops updating and keeps its last value.
        if (vrti.pokazi_fake && !reseno.pravilno_kamin)
        {
            RotateObject();
        }
    }

    void RotateObject()
    {
        Vector3 mousePos = Input.mousePosition;
        // Depth for ScreenToWorldPoint is the distance from the camera to the object along z.
        mousePos.z = transform.position.z - cam.transform.position.z;
        Vector3 objectPos = cam.ScreenToWorldPoint(mousePos);
        // Example: with the mouse directly to the right, Atan2(-d, 0) is -90°, so angle is 90.
        // With the mouse directly above, angle is -180. In both cases the object's local down axis
        // points at the cursor.
        angle = -Mathf.Atan2(transform.position.x - objectPos.x, transform.position.y - objectPos.y) * Mathf.Rad2Deg;
        // Slerp clamps t to 1, so with a speed of 100 and about 60 fps (t ≈ 1.67) the rotation
        // snaps straight to the target.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, angle), rotationSpeed * Time.deltaTime);
    }
}
