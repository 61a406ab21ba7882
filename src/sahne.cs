using UnityEngine;
using UnityEngine.SceneManagement;

public class sahne : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Takes a scene name so UI buttons can pass the target scene.
    /// </summary>
    public void Sahne(string sahne_adı)
    {
        SceneManager.LoadScene(sahne_adı);
    }
}
