using UnityEngine;
using TMPro;
public class Kolo_vrtenje : MonoBehaviour
{
     public float rotationSpeed = 100f;
     public Camera cam; 
     /// <summary>
     /// Public so Kolo_vrtenjeUI can copy it as its target rotation.
     /// </summary>
     public float angle;
     public Izbira_sifre racunaj;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
     {   
        if(racunaj.vrti_kolo)
         {  
             RotateObject();
         }  
    }

    /// <summary>
    /// Negated Atan2 of the wheel-to-mouse offset in degrees. Mouse straight below gives 0 and
    /// straight right gives 90. At rotationSpeed 100 and 60 fps the Slerp factor is about 1.67,
    /// which Slerp clamps to 1, so the wheel snaps.
    /// </summary>
    void RotateObject()
    {
        // Get mouse position in world coordinates
        Vector3 mousePosition = Input.mousePosition;
        mousePosition.z = transform.position.z - cam.transform.position.z;
        Vector3 mousePositionInWorld = cam.ScreenToWorldPoint(mousePosition);

        // Calculate the rotation angle
        angle = -Mathf.Atan2(transform.position.x - mousePositionInWorld.x, transform.position.y - mousePositionInWorld.y) * Mathf.Rad2Deg;

        // Smoothly rotate the object towards the target angle
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, angle), rotationSpeed * Time.deltaTime);
    }
}
