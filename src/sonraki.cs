/*
 * When an object named "player" enters this trigger, the scene named in sonrakiS loads one second
 * later through Tekrar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sonraki : MonoBehaviour
{
    public string sonrakiS;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "player")
        {
            
            Invoke("Tekrar", 1f);
        }
    }
    void Tekrar()
    {
        SceneManager.LoadScene(sonrakiS);
    }
}
