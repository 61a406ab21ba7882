/*
 * Start lifts the object 800 units, and half a second later it eases back to its starting
 * position.
 */
using UnityEngine;

public class giriş : MonoBehaviour
{
    Vector3 finalPos;
    Vector3 pos;



    private void Start()
    {
        finalPos = transform.position;
        transform.position = pos=new Vector3(transform.position.x, transform.position.y + 800, transform.position.z);

        Invoke("Animasyon",0.5f);
    }
    private void Update()
    {
        // Moves a fixed fraction of the remaining gap each frame, so motion slows near the target.
        transform.position = Vector3.Lerp(transform.position, pos, Time.deltaTime * 3);
    }
    private void Animasyon()
    {
        pos = finalPos;
    }
}
