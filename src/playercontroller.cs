using UnityEngine;
using UnityEngine.Tilemaps;

public class playercontroller : MonoBehaviour
{
    Rigidbody2D rb;
    public float speed;
    public float jump;
    public int jumpRight = 0;
    public Animator an;
    public float friction;
    

    // Start is called before the first frame update
    void Start()
    {
        rb = this.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        // Allows up to two jumps before landing.
        if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.UpArrow)) 

            if (jumpRight < 2)
            { 
              rb.AddForce(Vector2.up * jump, ForceMode2D.Impulse);
              jumpRight += 1; 
              
            }

        float horizontal = Input.GetAxis("Horizontal");

        // Speed 5 gives 5 × 200/60 ≈ 16.7 horizontal velocity at any frame rate, and vertical velocity
        // is kept.
        rb.velocity = new Vector2(
 horizontal
 * speed
 * 200 / 60f
, rb.velocity.y);


    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Any collision, walls included, restores both jumps.
        jumpRight = 0;
    }
}
