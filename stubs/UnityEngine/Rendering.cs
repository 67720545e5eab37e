// Stand-in for Unity's rendering types: Color, Color32, Renderer, MeshRenderer, SkinnedMeshRenderer, LineRenderer,
// Material, Shader, Texture, Camera, Gizmos and LayerMask. Nothing is drawn: they hold their values.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public Color(float r, float g, float b) : this(r, g, b, 1f) { }

        public static Color white { get { return new Color(1f, 1f, 1f); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }

        public static bool operator ==(Color l, Color r)
        {
            float dr = l.r - r.r, dg = l.g - r.g, db = l.b - r.b, da = l.a - r.a;
            return dr * dr + dg * dg + db * db + da * da < 9.99999944E-11f;
        }
        public static bool operator !=(Color l, Color r) { return !(l == r); }

        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }

        public override bool Equals(object other) { return other is Color c && r.Equals(c.r) && g.Equals(c.g) && b.Equals(c.b) && a.Equals(c.a); }
        public override int GetHashCode() { return r.GetHashCode() ^ (g.GetHashCode() << 2) ^ (b.GetHashCode() >> 2) ^ (a.GetHashCode() >> 1); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
    }

    public class Texture : Object
    {
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        /// <summary>A shader of that name (every name is known here).</summary>
        public static Shader Find(string name)
        {
            // Unity returns null for a shader name it cannot find. Here an unknown name creates a
            // new shader and caches it, so repeated calls with one name give the same instance.
            if (!shaders.TryGetValue(name, out Shader s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        Material() { }

        public Material(Shader shader) { this.shader = shader; name = shader == null ? "" : shader.name; }

        public Shader shader { get; set; }

        /// <summary>True once the property has been set on this material.</summary>
        public bool HasProperty(string propertyName) { return properties.ContainsKey(propertyName); }

        T Get<T>(string key) { return properties.TryGetValue(key, out object v) && v is T t ? t : default(T); }

        public void SetFloat(string propertyName, float value) { properties[propertyName] = value; }
        public void SetColor(string propertyName, Color value) { properties[propertyName] = value; }
        public void SetTexture(string propertyName, Texture value) { properties[propertyName] = value; }
        public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName); }
    }

    public class Renderer : Behaviour
    {
        Material[] mats = new Material[0];

        /// <summary>
        /// In Unity the material and materials getters hand out copies of the shared materials made
        /// for this renderer, and materials returns a new array on each call. Here material,
        /// materials and sharedMaterials all expose the same array and the same instances, so a
        /// change made through any of them shows on every renderer holding that material.
        /// </summary>
        public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
        public Material[] sharedMaterials { get { return mats; } set { materials = value; } }
        public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
        public int sortingOrder { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];

        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public int positionCount { get { return points.Length; } set { System.Array.Resize(ref points, value); } }

        public void SetVertexCount(int count) { positionCount = count; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetPosition(int index, Vector3 position) { points[index] = position; }
    }

    public class Camera : Behaviour
    {
        static Camera mainCamera;

        /// <summary>Never null: a "Main Camera" object is made when there is none.</summary>
        public static Camera main
        {
            get
            {
                // Unity returns the first enabled camera tagged MainCamera, or null when there is
                // none. Here only the camera cached by this getter is ever returned, so a Camera
                // added elsewhere is not found.
                if (mainCamera == null) mainCamera = new GameObject("Main Camera").AddComponent<Camera>();
                return mainCamera;
            }
        }

        public float fieldOfView { get; set; } = 60f;
        public float fov { get { return fieldOfView; } set { fieldOfView = value; } }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        /// <summary>Unity's built-in layers keep their numbers; any other name gets the next free user layer.</summary>
        public static int NameToLayer(string layerName)
        {
            // Unity returns -1 for a name not defined in the project. Here the list starts with 8
            // entries, so the first unknown name gets 8 and the next gets 9. An empty name never
            // matches, so each call with "" takes a new layer. Once 32 names exist, -1 comes back.
            int i = names.IndexOf(layerName);
            if (i >= 0 && layerName.Length > 0) return i;
            if (names.Count >= 32) return -1;
            names.Add(layerName);
            return names.Count - 1;
        }

    }
}
