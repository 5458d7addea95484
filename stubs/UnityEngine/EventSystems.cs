// Stands in for the engine: the pointer events of its UI event system, and the UI and social-platform
// namespaces, which the scripts name without using anything in them.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public int pointerId;
        public Camera pressEventCamera;
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.UI { internal static class Namespace { } }
namespace UnityEngine.SocialPlatforms { internal static class Namespace { } }
