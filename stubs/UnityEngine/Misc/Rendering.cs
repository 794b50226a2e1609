// Stand-in for UnityEngine.Renderer, SpriteRenderer, Sprite and Font (Unity engine): nothing is
// drawn; the properties only hold what callers set. Sprites and fonts are blank placeholders.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class Sprite : Object
    {
        // A blank placeholder; the scene builder makes these for the game's art.
        public Sprite() { }
    }

    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }
}
