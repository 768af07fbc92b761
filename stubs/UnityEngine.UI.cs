// Stand-in for Unity's UI, scene and audio namespaces, not Unity.
using System;

namespace UnityEngine.Audio { }

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
    public class Slider : Component { public float value; }
    public class Image : Component { public Sprite sprite; }
    public class Button : Component { public Image image; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        static Scene active;
        public static Action<Scene> sceneLoaded;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Loads at once and synchronously here, unlike Unity, which finishes the load on the next
        /// frame.
        /// </summary>
        public static void LoadScene(string name)
        {
            GameObject.all.Clear();
            active = new Scene { name = name };
            sceneLoaded?.Invoke(active);
        }
    }
}
