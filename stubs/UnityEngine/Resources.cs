// Stand-in for the Unity engine (UnityEngine): Resources and the asset types, written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using EngineStandIn;

namespace UnityEngine
{
    public class TextAsset : Object { public string text { get; internal set; } }
    public class AudioClip : Object { }
    public class Sprite : Object { public Rect rect { get; internal set; } }
    public class Texture : Object { public int width { get; protected set; } public int height { get; protected set; } }
    public enum TextureFormat { ARGB32 = 5, RGB24 = 3 }

    public class Texture2D : Texture
    {
        /// <summary>
        /// The format and mipmap arguments are ignored and no pixel data is allocated, unlike
        /// Unity, which creates the texture in that format with or without a mipmap chain.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
        /// <summary>
        /// Copies nothing in this stub, unlike Unity, which reads the given rectangle of the active
        /// render target into the texture at destX, destY.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which uploads pending pixel changes to the
        /// graphics card.
        /// </summary>
        public void Apply() { }
    }

    // Dead code in the game (WPN_TextureLoader): done at once, with no texture.
    public class WWW
    {
        public WWW(string url) { this.url = url; }
        public string url { get; private set; }
        public bool isDone { get { return true; } }
        public Texture2D texture { get { return null; } }
    }

    // Text assets are the files Resources/<path>.<ext> beside the program; other assets are the
    // blank placeholders that Resources/placeholders.txt lists (its header describes the format).
    public static class Resources
    {
        const StringComparison IC = StringComparison.OrdinalIgnoreCase;
        static Dictionary<string, Object[]> cache;
        static List<string[]> lines;

        internal static void Drop() { cache = null; lines = null; }
        static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }
        static string Norm(string p) { return string.Join("/", (p ?? "").Replace('\\', '/').Split('/', StringSplitOptions.RemoveEmptyEntries)); }

        public static Object Load(string path) { return Load<Object>(path); }

        public static T Load<T>(string path) where T : Object
        {
            foreach (var a in At(Norm(path))) if (a is T t) return t;
            return null;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            var p = Norm(path);
            var paths = new List<string> { p };
            foreach (var l in Lines())
                if ((p.Length == 0 || l[1].StartsWith(p + "/", IC)) && !paths.Exists(x => x.Equals(l[1], IC))) paths.Add(l[1]);
            var r = new List<T>();
            foreach (var q in paths) foreach (var a in At(q)) if (a is T t) r.Add(t);
            return r.ToArray();
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return new ResourceRequest { asset = Load<T>(path), doneFrame = Engine.Frame + 1 };
        }

        /// <summary>
        /// Frees nothing and keeps this stub's cache of built assets, unlike Unity, which unloads
        /// assets that are no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        static Object[] At(string p)
        {
            if (cache == null) cache = new Dictionary<string, Object[]>(StringComparer.OrdinalIgnoreCase);
            if (cache.TryGetValue(p, out var found)) return found;
            var list = new List<Object>();
            var file = FindFile(p);
            if (file != null) list.Add(new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) });
            foreach (var l in Lines()) if (l[1].Equals(p, IC)) list.AddRange(Make(l));
            return cache[p] = list.ToArray();
        }

        static string FindFile(string p)
        {
            if (p.Length == 0) return null;
            int i = p.LastIndexOf('/');
            var dir = Path.Combine(Root, i < 0 ? "" : p.Substring(0, i));
            var name = p.Substring(i + 1);
            if (!Directory.Exists(dir)) return null;
            var files = Directory.GetFiles(dir);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (var f in files)
                if (Path.GetFileNameWithoutExtension(f).Equals(name, IC) && !f.EndsWith(".meta", IC)) return f;
            return null;
        }

        static List<string[]> Lines()
        {
            if (lines != null) return lines;
            lines = new List<string[]>();
            var file = Path.Combine(Root, "placeholders.txt");
            if (!File.Exists(file)) return lines;
            foreach (var raw in File.ReadAllLines(file))
            {
                var s = raw.Trim();
                if (s.Length == 0 || s[0] == '#') continue;
                var t = s.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length < 2) continue;
                t[1] = Norm(t[1]);
                lines.Add(t);
            }
            return lines;
        }

        static IEnumerable<Object> Make(string[] l)
        {
            var last = l[1].Substring(l[1].LastIndexOf('/') + 1);
            switch (l[0])
            {
                case "AudioClip":
                    return new Object[] { new AudioClip { name = last } };
                case "Sprite":
                    return new Object[] { new Sprite { name = last, rect = new Rect(0, 0, Num(l, 2), Num(l, 3)) } };
                case "Sprites":
                    var r = new List<Object>();
                    for (int i = 4; i < l.Length; i++)
                        foreach (var n in Expand(l[i])) r.Add(new Sprite { name = n, rect = new Rect(0, 0, Num(l, 2), Num(l, 3)) });
                    return r;
                case "GameObject":
                    var g = new GameObject(last);
                    Engine.Prefab(g);
                    for (int i = 2; i < l.Length; i++)
                    {
                        var type = FindType(l[i]);
                        if (type == null) Engine.Error("placeholders.txt: unknown component type " + l[i]);
                        else g.AddComponent(type);
                    }
                    return new Object[] { g };
            }
            Engine.Error("placeholders.txt: unknown asset kind " + l[0]);
            return new Object[0];
        }

        static float Num(string[] l, int i) { return i < l.Length ? float.Parse(l[i], CultureInfo.InvariantCulture) : 0f; }

        // "tile_{0..3}" gives tile_0, tile_1, tile_2, tile_3.
        static IEnumerable<string> Expand(string n)
        {
            var m = Regex.Match(n, @"^(.*)\{(\d+)\.\.(\d+)\}(.*)$");
            if (!m.Success) { yield return n; yield break; }
            for (int i = int.Parse(m.Groups[2].Value); i <= int.Parse(m.Groups[3].Value); i++) yield return m.Groups[1].Value + i + m.Groups[4].Value;
        }

        static Type FindType(string n)
        {
            var t = typeof(Object).Assembly.GetType("UnityEngine." + n) ?? typeof(Object).Assembly.GetType("UnityEngine.UI." + n);
            if (t != null) return t;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                if ((t = a.GetType(n)) != null && typeof(Component).IsAssignableFrom(t)) return t;
            return null;
        }
    }
}
