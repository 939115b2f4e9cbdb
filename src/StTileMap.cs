/*
 * Parses the XML text of a Tiled map into plain nested classes. Map.LoadFromText reads the root's
 * size attributes, then hands each tileset, layer and objectgroup element to that class's
 * constructor, which reads its own attributes and children. Unknown elements are skipped. The
 * static helpers Children, Int and Float are shared by every class and parse numbers with the
 * invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

/// <summary>
/// Model of a Tiled TMX map. Field names follow the TMX element and attribute names.
/// </summary>
public class StTileMap
{
    public class Map
    {
        public int width;
        public int height;
        public int tilewidth;
        public int tileheight;
        public List<Tileset> tileset = new List<Tileset>();
        public List<Layer> layer = new List<Layer>();
        public List<ObjectGroup> objectgroup = new List<ObjectGroup>();

        /// <summary>
        /// Tilesets must be embedded in the map; layer data may be csv, base64 or base64 with zlib.
        /// </summary>
        public static Map LoadFromText(string text)
        {
            var doc = new XmlDocument();
            // Malformed XML throws XmlException here, and nothing in this class catches it.
            doc.LoadXml(text);
            var root = doc.DocumentElement;
            var map = new Map { width = Int(root, "width"), height = Int(root, "height"), tilewidth = Int(root, "tilewidth"), tileheight = Int(root, "tileheight") };
            foreach (var e in Children(root))
            {
                // Other child elements, such as map properties, fall through the switch and are
                // dropped. Tilesets, layers and object groups keep their file order.
                switch (e.Name)
                {
                    case "tileset":
                        map.tileset.Add(new Tileset(e));
                        break;
                    case "layer":
                        map.layer.Add(new Layer(e));
                        break;
                    case "objectgroup":
                        map.objectgroup.Add(new ObjectGroup(e));
                        break;
                }
            }
            return map;
        }
    }

    public class Tileset
    {
        public int firstgid;
        public Image image = new Image();
        /// <summary>
        /// Indexed by tile id: ids missing from the file get a tile with no properties.
        /// </summary>
        public List<Tile> tile = new List<Tile>();

        public Tileset(XmlElement e)
        {
            firstgid = Int(e, "firstgid");
            foreach (var child in Children(e))
            {
                if (child.Name == "image")
                {
                    image.source = child.GetAttribute("source");
                }
                else if (child.Name == "tile")
                {
                    var t = new Tile(child);
                    // Pads the list so that a tile's id is its index. With an empty list and id 3,
                    // placeholders 0 to 3 are added and index 3 is then replaced. A later
                    // duplicate id overwrites the earlier tile, and a negative id makes the
                    // indexer throw.
                    while (tile.Count <= t.id)
                    {
                        tile.Add(new Tile { id = tile.Count });
                    }
                    tile[t.id] = t;
                }
            }
        }
    }

    public class Image
    {
        public string source = string.Empty;
    }

    public class Tile
    {
        public int id;
        public Dictionary<string, string> properties = new Dictionary<string, string>();

        public Tile()
        {
        }

        public Tile(XmlElement e)
        {
            id = Int(e, "id");
            // GetElementsByTagName searches all descendants, not only direct children. A repeated
            // property name keeps the last value, and a missing value attribute reads as an empty
            // string.
            foreach (XmlElement p in e.GetElementsByTagName("property"))
            {
                properties[p.GetAttribute("name")] = p.GetAttribute("value");
            }
        }
    }

    public class Layer
    {
        public int width;
        public int height;
        public Data data = new Data();

        public Layer(XmlElement e)
        {
            width = Int(e, "width");
            height = Int(e, "height");
            // Every layer needs a data child: without one, d is null and reading InnerText throws.
            var d = e["data"];
            var text = d.InnerText.Trim();
            // Any encoding other than csv, including none, takes the base64 branch, and any
            // compression other than zlib is decoded as raw bytes.
            if (d.GetAttribute("encoding") == "csv")
            {
                // Each entry is trimmed, so line breaks between csv rows are harmless, but a
                // trailing comma leaves an empty entry that long.Parse rejects with
                // FormatException. For example, 2147483649 parses as a long and the cast wraps it
                // to -2147483647.
                data.NodeInts = Array.ConvertAll(text.Split(','), s => (int)long.Parse(s.Trim(), CultureInfo.InvariantCulture));
            }
            else
            {
                // base64: zlib-compressed or raw little-endian 32-bit gids.
                data.NodeInts = d.GetAttribute("compression") == "zlib" ? STTools.GetArrayInt(text, width * height) : STTools.GetArrayInt(Convert.FromBase64String(text));
            }
        }
    }

    /// <summary>
    /// NodeInts starts as an empty array, so it is never null before a layer fills it.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Gids by row * width + column; 0 is an empty cell.
        /// </summary>
        public int[] NodeInts = new int[0];
    }

    public class ObjectGroup
    {
        public string name;
        public List<MapObject> object_ = new List<MapObject>();

        public ObjectGroup(XmlElement e)
        {
            name = e.GetAttribute("name");
            foreach (var o in Children(e))
            {
                if (o.Name == "object")
                {
                    // A missing attribute, such as gid on an object with no tile, reads as 0.
                    object_.Add(new MapObject { x = Float(o, "x"), y = Float(o, "y"), width = Float(o, "width"), height = Float(o, "height"), gid = Int(o, "gid") });
                }
            }
        }
    }

    public class MapObject
    {
        public float x;
        public float y;
        public float width;
        public float height;
        public int gid;
    }

    /// <summary>
    /// Yields only element nodes, skipping text, whitespace and comment nodes, and does so lazily
    /// as the caller iterates.
    /// </summary>
    static IEnumerable<XmlElement> Children(XmlElement e)
    {
        foreach (XmlNode node in e.ChildNodes)
        {
            var child = node as XmlElement;
            if (child != null) yield return child;
        }
    }

    /// <summary>
    /// A missing attribute is 0. Gids above int.MaxValue (Tiled's flip flags) wrap to negative.
    /// </summary>
    static int Int(XmlElement e, string name)
    {
        var value = e.GetAttribute(name);
        // Text that is not a number throws FormatException, and a value beyond the long range
        // throws OverflowException.
        return value.Length == 0 ? 0 : (int)long.Parse(value, CultureInfo.InvariantCulture);
    }

    static float Float(XmlElement e, string name)
    {
        var value = e.GetAttribute(name);
        // The invariant culture reads 12.5 with a dot whatever the device's locale is.
        return value.Length == 0 ? 0f : float.Parse(value, CultureInfo.InvariantCulture);
    }
}
