// Stand-in for the Unity engine's rendering types the game uses (Renderer, SpriteRenderer, MeshRenderer,
// LineRenderer, Material, Sprite, TextMesh, Canvas, GUISkin, Bounds). Values are kept; nothing is drawn.
namespace UnityEngine
{
    // An axis-aligned box in world space: its size.
    public struct Bounds
    {
        public Vector3 size;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        private Material ownMaterial;

        // This renderer's own material (a blank one until set).
        public Material material
        {
            get => ownMaterial ??= new Material();
            set => ownMaterial = value;
        }

        // Every renderer shows a shape one unit wide on each axis, scaled by its transform and those above it.
        public Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return new Bounds { size = new Vector3(Mathf.Abs(scale.x), Mathf.Abs(scale.y), Mathf.Abs(scale.z)) };
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        public bool useWorldSpace = true;
        public float startWidth = 1f;
        public float endWidth = 1f;
        public Color startColor = Color.white;
        public Color endColor = Color.white;
        private Vector3[] positions = { Vector3.zero, new Vector3(0f, 0f, 1f) };

        public int positionCount
        {
            get => positions.Length;
            set => System.Array.Resize(ref positions, value);
        }

        public void SetPosition(int index, Vector3 position) => positions[index] = position;

        public Vector3 GetPosition(int index) => positions[index];
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Sprite : Object
    {
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Canvas : Behaviour
    {
    }

    public class GUISkin : Object
    {
    }
}
