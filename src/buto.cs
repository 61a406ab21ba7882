using UnityEngine;

public class buto : MonoBehaviour
{
    public GameObject kapi;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only an object named exactly "player" removes the door and this switch.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.name == "player")
        {
            Destroy(kapi);
            Destroy(this.gameObject);
        }
    }
}
