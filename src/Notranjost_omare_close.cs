using UnityEngine;

public class Notranjost_omare_close : MonoBehaviour
{
    public GameObject notranjost_omare;
    public PlayerMove premikanje;

    public void ClosePanel()
    {
        if (notranjost_omare)
        {
           notranjost_omare.SetActive(false);
           // Resumes time even though opening this panel does not pause it.
           Time.timeScale = 1;
            premikanje.canMove = true;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
