/*
 * Loads whichever scene is named in the string passed to StartLevel.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class butonlar : MonoBehaviour
{
    public void StartLevel(string levelName)
    {
        SceneManager.LoadScene(levelName);
    }
}
