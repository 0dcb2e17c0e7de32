// Stand-in for the engine's UI components: each holds what the scripts set and the host shows.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = Color.white;

        public float fillAmount { get; set; } = 1;
    }

    public class Toggle : Behaviour
    {
        public bool isOn { get; set; }
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    // The game imports this namespace but calls nothing in it.
    public static class SceneManager { }
}
