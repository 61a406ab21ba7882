using UnityEngine;

public class collectible : MonoBehaviour
{
    public float donus;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Degrees per frame, so spin speed depends on frame rate.
        transform.Rotate(0, 0, donus);
    }


}
