// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.EventSystems,
// RectTransformUtility) and scene loading (UnityEngine.SceneManagement). Not the engine: nothing is
// drawn, no pointer events are raised (the host calls the handlers), and no scene is loaded.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        /// <summary>The screen point less the rect's position.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        /// <summary>The object must be made with typeof(RectTransform).</summary>
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public Camera pressEventCamera;
    }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene last asked for; scenes are engine assets and are not loaded.</summary>
        public static string requestedScene;

        public static void LoadSceneAsync(string sceneName) => requestedScene = sceneName;
    }
}
