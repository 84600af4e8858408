// Stand-in for the Unity engine: plain objects with the members the plugin uses; nothing is drawn.
namespace UnityEngine
{
    public class Component
    {
        Transform own;
        public Transform transform => own ??= this as Transform ?? new();
    }

    public class Transform : Component { public Vector3 localScale = new(1, 1, 1); }

    public class MonoBehaviour : Component { }

    public class Sprite { }

    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b, float a);
}

namespace UnityEngine.UI
{
    public class Image : Component { public Color color; public Sprite sprite; }
}
