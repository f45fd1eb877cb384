// Stand-in for UnityEngine.UI: Text, Image and Button hold what a player would see; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component
    {
        /// <summary>The Image on the button's own object.</summary>
        public Image image => GetComponent<Image>();
    }
}
