// Stand-in for UnityEngine's immediate-mode GUI (GUI, GUIStyle): nothing is drawn; styles keep their values.
namespace UnityEngine
{
    public partial class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; }
    }

    public partial class GUIStyle
    {
        public GUIStyle() { normal = new GUIStyleState(); }

        public GUIStyleState normal { get; set; }
        public int fontSize { get; set; }
    }

    public static partial class GUI
    {
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
    }
}
