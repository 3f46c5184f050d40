// Stand-in for the Unity engine's UI and event system (not Unity's code): texts and images keep
// what the scripts set; the host program sends the pointer events of a tap.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Text() { color = new Color(50f / 255f, 50f / 255f, 50f / 255f); }
    }

    public class Image : Graphic
    {
        public float fillAmount = 1f;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
