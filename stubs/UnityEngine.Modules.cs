// Stand-in for the Unity engine's UI, tilemap and scene modules: only what src/ calls.
namespace UnityEngine.UI
{
    public class Button : Component { public bool interactable = true; }
}

namespace UnityEngine.Tilemaps
{
    public class Tilemap : Component { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;
        // Loading a scene ends the objects of the current one.
        public static void LoadScene(string sceneName) { active.name = sceneName; Engine.objects.Clear(); }
    }
}
