using UnityEngine;

/// <summary>
/// Physics movement with a fixed speed of 5 units per second.
/// </summary>
public class PlayerMove : MonoBehaviour
{
    private Vector2 move;
    public Rigidbody2D rb2d;
    private float moveX;
    private float moveY;

    private float speed;

    public bool canMove;

    // Start is called before the first frame update
    void Start()
    {
        speed = 5f;
        canMove = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void FixedUpdate()
    {
        // When locked the last velocity is kept, not zeroed.
        if (canMove)
        {
            moveX = Input.GetAxisRaw("Horizontal");
            moveY = Input.GetAxisRaw("Vertical");

            move = new Vector2(moveX, moveY) * speed;

            // Raw axes let diagonals reach about 7.07 per second.
            rb2d.velocity = move;
        }

        
    }
}
