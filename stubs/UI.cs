/*
 * Stand-in for the Unity engine's UI (UnityEngine.UI): the graphics and controls that the game's
 * scripts read and set. Clicks and typing come from the host, which also calls the handlers.
 */
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
        public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public struct SpriteState
    {
        public Sprite pressedSprite, highlightedSprite, disabledSprite;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        public SpriteState spriteState;
        public Image image => GetComponent<Image>();
    }

    public class Button : Selectable { }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Slider : Selectable
    {
        float level;
        public float value { get => level; set => level = Mathf.Clamp01(value); }
    }

    public class InputField : Selectable
    {
        public string text = "";
    }
}
