/*
 * Locks or unlocks level buttons from PlayerPrefs flags keyed by each button's GameObject name; a
 * missing key reads as 0, so unsaved levels stay locked. Holding Left Ctrl, J and Delete together
 * sets every flag to 0 and locks all but the first button.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class bölümsistemi : MonoBehaviour
{
    public Button[] levels;
    // Start is called before the first frame update
    void Start()
    {
        for(int i=0;i<levels.Length;i++)
        {
            // Only a stored value of exactly 1 unlocks a button.
            if(PlayerPrefs.GetInt(levels[i].name)==1)
            {
                levels[i].interactable = true;
            }
            else
            {
                levels[i].interactable = false;
            }
        }
        // Runs after the loop so the first level is always playable; throws if the array is empty.
        levels[0].interactable = true;
    }

    private void Update()
    {
        if(Input.GetKey(KeyCode.Delete)&&Input.GetKey(KeyCode.J)&&Input.GetKey(KeyCode.LeftControl))
        {
            for (int i = 0; i < levels.Length; i++)
            {
                string name = levels[i].name;
                // Reset runs every frame the keys stay held.
                PlayerPrefs.SetInt(name,0);

                if (PlayerPrefs.GetInt(name) == 1)
                {
                    levels[i].interactable = false;
                }
                else
                {
                    levels[i].interactable = false;
                }
            }
            levels[0].interactable = true;
        }
    }
}
