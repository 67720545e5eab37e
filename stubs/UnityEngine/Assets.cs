// Stand-in for UnityEngine.TextAsset, Resources, AssetBundle and AssetBundleManifest, reading plain folders:
// - Resources.Load("a/b") reads <EngineLoop.dataPath>/Resources/a/b with the first of: no extension, .xml, .txt,
//   .bytes, .json (case-insensitive if no exact match) as a TextAsset. A path with no such file loads as a blank
//   placeholder GameObject (a prefab that isn't shipped) named after its last part; a missing TextAsset is null;
//   other asset types (Texture, Material...) load as an empty instance of the type. Loads are cached per path and type.
// - AssetBundle.LoadFromFile(dir) opens a folder as a bundle. LoadAsset(name) finds the file by relative path (same
//   extensions) or else by file name anywhere in the folder, and gives a TextAsset, or a placeholder GameObject.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        string decoded;

        public TextAsset() : this("") { }

        public TextAsset(string text) { decoded = text; data = Encoding.UTF8.GetBytes(text); }

        internal TextAsset(byte[] bytes) { data = bytes; }

        public string text
        {
            get
            {
                if (decoded == null) using (var r = new StreamReader(new MemoryStream(data), Encoding.UTF8, true)) decoded = r.ReadToEnd();
                return decoded;
            }
        }

        public override string ToString() { return text; }
    }

    public static class Resources
    {
        static readonly string[] extensions = { "", ".xml", ".txt", ".bytes", ".json" };
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = path + "|" + systemTypeInstance.FullName;
            if (loaded.TryGetValue(key, out Object o) && o != null) return o;
            string file = FindFile(Path.Combine(EngineLoop.dataPath, "Resources"), path, false);
            return loaded[key] = AssetFor(file, path, systemTypeInstance);
        }

        internal static void Clear() { loaded.Clear(); }

        /// <summary>A TextAsset of the file when the type allows it, else a placeholder prefab, else an empty asset
        /// of the type (null for a missing TextAsset and for types that can't be made).</summary>
        internal static Object AssetFor(string file, string path, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(path.TrimEnd('/'));
            if (file != null && type.IsAssignableFrom(typeof(TextAsset)))
                return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
            if (type.IsAssignableFrom(typeof(GameObject))) return EngineLoop.Placeholder(name);
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract || type == typeof(TextAsset) || typeof(Component).IsAssignableFrom(type))
                return null;
            try
            {
                var asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
                return asset;
            }
            catch (MissingMethodException) { return null; }
        }

        /// <summary>folder/path with the first extension that exists; else the same match ignoring case; else (when
        /// anywhere) a file of that name, without extension, anywhere below folder.</summary>
        internal static string FindFile(string folder, string path, bool anywhere)
        {
            if (!Directory.Exists(folder)) return null;
            foreach (string ext in extensions)
            {
                string f = Path.Combine(folder, path + ext);
                if (File.Exists(f)) return f;
            }
            string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
            string want = path.Replace('\\', '/').Trim('/');
            foreach (string ext in extensions)
                foreach (string f in files)
                    if (string.Equals(Path.GetRelativePath(folder, f).Replace('\\', '/'), want + ext, StringComparison.OrdinalIgnoreCase)) return f;
            if (!anywhere) return null;
            string bare = Path.GetFileNameWithoutExtension(want);
            foreach (string f in files)
                if (string.Equals(Path.GetFileNameWithoutExtension(f), bare, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }
    }

    public class AssetBundle : Object
    {
        readonly string folder;
        readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        AssetBundle(string folder) { this.folder = folder; name = Path.GetFileName(folder.TrimEnd('/', '\\')); }

        /// <summary>Opens a folder as a bundle; null (with an error logged) when there is none.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (Directory.Exists(path)) return new AssetBundle(path);
            Debug.LogError("Unable to open archive file: " + path);
            return null;
        }

        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }

        public Object LoadAsset(string name, Type type)
        {
            string key = name + "|" + type.FullName;
            if (loaded.TryGetValue(key, out Object o) && o != null) return o;
            string file = Resources.FindFile(folder, name, true);
            return loaded[key] = Resources.AssetFor(file, name, type);
        }

        /// <summary>Closes the bundle: it compares equal to null afterwards.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            destroyed = true;
            if (!unloadAllLoadedObjects) return;
            foreach (Object o in loaded.Values) EngineLoop.DestroyNow(o);
        }
    }

    public class AssetBundleManifest : Object { }
}
