// Stand-in for the Unity engine's UI module (UnityEngine.UI): Graphic, Image, Text, Scrollbar, written for this project.
using EngineStandIn;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    // The screen's stand-in: a new text on an active object is printed as "<object name>: <text>".
    public class Text : Graphic
    {
        string _text = "";
        public string text
        {
            get { return _text; }
            set
            {
                if (_text == value) return;
                _text = value;
                if (!Engine.Building && gameObject.activeInHierarchy) Engine.Out.WriteLine(name + ": " + value);
            }
        }
        // A shown text is on the screen too: print it when its object becomes active.
        void OnEnable() { if (!Engine.Building && !string.IsNullOrEmpty(_text)) Engine.Out.WriteLine(name + ": " + _text); }
        public float preferredWidth { get { return (_text ?? "").Length * 10f; } }
    }

    public class Scrollbar : MonoBehaviour
    {
        public float value;
    }
}
