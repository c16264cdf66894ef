// Stand-in for Unity's UI components (UnityEngine.UI): they hold what the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Button : Component
    {
        public bool interactable { get; set; } = true;
    }

    public class Slider : Component
    {
        public float maxValue { get; set; } = 1f;

        public float value { get; set; }
    }
}
