// Stand-in for the Unity engine's UnityEngine.UI, UnityEngine.SceneManagement and UnityEngine.EventSystems.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene activeScene;

        // Unloads the scene's objects, all but those kept by DontDestroyOnLoad; scenes themselves are engine content
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject gameObject in GameObject.scene.ToArray())
            {
                if (!gameObject.kept)
                {
                    Object.Destroy(gameObject);
                }
            }
            activeScene = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene() => activeScene;
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}
