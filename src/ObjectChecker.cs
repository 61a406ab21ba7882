/*
 * Each frame, checks for objects tagged objectTag and, once none remain, loads another scene a
 * second later. Trigger contacts spawn patlama: a "Respawn"-tagged object is destroyed, and a
 * contact whose name contains "Danger" destroys this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ObjectChecker : MonoBehaviour
{
    public string objectTag;
    public string acilacak;
    public GameObject patlama;
    private void Update()
    {

        GameObject[] objects = GameObject.FindGameObjectsWithTag(objectTag);
        if (objects.Length == 0)
        {
            Invoke("Bitir", 1f);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Respawn") {
            Destroy(collision.gameObject);
         Instantiate(patlama, transform.position, transform.rotation);
        }
        if (collision.gameObject.name.Contains("Danger"))
        {
            Instantiate(patlama, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
    void Bitir()
    {
        // The value "!" leads to the "bitiş" scene. Any other value becomes a PlayerPrefs key set
        // to 1 when "sonraki" loads.
        if (acilacak != "!")
        {
            SceneManager.LoadScene("sonraki");
            PlayerPrefs.SetInt(acilacak, 1);
        }
        else
        {
            SceneManager.LoadScene("bitiş");
        }
    }

}
