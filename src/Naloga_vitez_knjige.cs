/*
 * Merges the dropped page and the page-less book into a whole book. Each frame it finds the
 * spawned clones by name and copies their drop flags. It then shows the matching partial images.
 * Once both are showing, it swaps them for Cela_knjiga and hides potrebujem_se.
 */
using UnityEngine;

public class Naloga_vitez_knjige : MonoBehaviour
{
    public GameObject Knjiga_brez_lista;
    public GameObject SamoList;
    public GameObject Cela_knjiga;
    private bool show1;
    private bool show2;

    public GameObject potrebujem_se;

    // Start is called before the first frame update
    void Start()
    {
        Cela_knjiga.SetActive(false);
        SamoList.SetActive(false);
        Knjiga_brez_lista.SetActive(false);

        potrebujem_se.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // GameObject.Find matches active objects by exact name. That name is the "(Clone)" form
        // that Instantiate gives the inventory copies. If the clone cannot be found, show1 keeps
        // its last value.
        if(GameObject.Find("list_prefab(Clone)")){
            DragDrop_list list_script = GameObject.Find("list_prefab(Clone)").GetComponent<DragDrop_list>();
            show1 = list_script.pokaziList;
        }
        if(show1 == true){
            SamoList.SetActive(true);
        } 
        if(GameObject.Find("knjiga_prefab(Clone)")){
            DragDrop_knjiga knjiga_script = GameObject.Find("knjiga_prefab(Clone)").GetComponent<DragDrop_knjiga>();
            show2 = knjiga_script.pokaziKnjigo_brezLista;
        }   
        if(show2 == true){
            Knjiga_brez_lista.SetActive(true);
        }
        // show1 and show2 stay true after the merge. So in each later Update the halves are shown
        // and then hidden again, leaving only Cela_knjiga visible at frame end.
        if(Knjiga_brez_lista.activeSelf == true && SamoList.activeSelf == true)
        {
            potrebujem_se.SetActive(false);

            Knjiga_brez_lista.SetActive(false);
            SamoList.SetActive(false);
            Cela_knjiga.SetActive(true);
        }
    }
}
