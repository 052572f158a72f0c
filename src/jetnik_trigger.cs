using UnityEngine;

public class jetnik_trigger : MonoBehaviour
{
    public bool True;
    public Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        True = false;
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // The trigger is re-set every frame, so it is always pending. True is not read in this
        // class.
        animator.SetTrigger("TriggerJetnik");
    }
}
