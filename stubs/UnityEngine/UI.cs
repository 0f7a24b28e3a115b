// Stand-in for the Unity 4.6 engine's UI (UnityEngine.UI): components that keep their values.
// Buttons are pressed by the host calling the handler a scene wires to them.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        Color color_ = Color.white;
        public virtual Color color { get { return color_; } set { color_ = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Text : Graphic
    {
        string texto = "";
        public virtual string text { get { return texto; } set { texto = value; } }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public struct SpriteState
    {
        public Sprite disabledSprite { get; set; }
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        Image imagen;
        public Image image { get { return imagen ?? (imagen = GetComponent<Image>()); } }
        public bool interactable { get; set; } = true;
        public SpriteState spriteState { get; set; }
    }

    public class Button : Selectable { }

    public class Toggle : Selectable
    {
        public bool isOn { get; set; }
    }

    public class Slider : Selectable
    {
        float valor, maximo = 1f;
        internal float minValue = 0f;
        public float maxValue { get { return maximo; } set { maximo = value; this.value = valor; } }
        public float value { get { return valor; } set { valor = Mathf.Clamp(value, minValue, maximo); } }
    }

    public class InputField : Selectable
    {
        string texto = "";
        /// <summary>As in Unity, the field shows its text in its text component.</summary>
        public string text { get { return texto; } set { texto = value; if (textComponent != null) textComponent.text = value; } }
        public Text textComponent { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    // The scripts only name this namespace.
    internal static class EspacioDeNombres { }
}
