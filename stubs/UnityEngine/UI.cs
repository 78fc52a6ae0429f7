// Stand-in of the Unity engine for running the game's scripts without Unity: the UI components, which draw nothing.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }
}
