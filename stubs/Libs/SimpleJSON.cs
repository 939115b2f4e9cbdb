// Stand-in for SimpleJSON: JSON tree with lazy creation of missing keys, JSON text in and out, and a binary Base64 save format, written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

public class JSONNode
{
    enum Tag : byte { Null = 0, Array = 1, Class = 2, Value = 3 }

    /// <summary>
    /// On a plain value node these give a placeholder that reads as empty, where SimpleJSON's base
    /// node gives null.
    /// </summary>
    public virtual JSONNode this[int index] { get { return new JSONLazyCreator(this, null); } set { Add(null, value); } }
    public virtual JSONNode this[string key] { get { return new JSONLazyCreator(this, key); } set { Add(key, value); } }
    public virtual string Value { get { return ""; } set { } }
    public virtual int Count { get { return 0; } }
    public virtual IEnumerable<string> Keys { get { return new string[0]; } }
    public virtual void Add(string key, JSONNode item) { }
    internal virtual bool IsNullLike { get { return false; } }

    public int AsInt
    {
        get { int v; return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0; }
        set { Value = value.ToString(CultureInfo.InvariantCulture); }
    }

    public bool AsBool
    {
        get { bool v; return bool.TryParse(Value, out v) ? v : !string.IsNullOrEmpty(Value); }
        set { Value = value ? "true" : "false"; }
    }

    public static implicit operator JSONNode(string s) { return new JSONData(s); }
    public static implicit operator string(JSONNode d) { return ReferenceEquals(d, null) ? null : d.Value; }

    // A placeholder for a missing key, or a JSON null, compares equal to null.
    public static bool operator ==(JSONNode a, object b)
    {
        if (b == null && !ReferenceEquals(a, null) && a.IsNullLike) return true;
        return ReferenceEquals(a, b);
    }
    public static bool operator !=(JSONNode a, object b) { return !(a == b); }
    public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
    public override int GetHashCode() { return base.GetHashCode(); }

    public override string ToString() { var sb = new StringBuilder(); Write(sb); return sb.ToString(); }
    internal virtual void Write(StringBuilder sb) { sb.Append("null"); }

    internal static void Quote(StringBuilder sb, string s)
    {
        sb.Append('"');
        foreach (var c in s)
        {
            switch (c)
            {
                case '"': sb.Append("\\\""); break;
                case '\\': sb.Append("\\\\"); break;
                case '\n': sb.Append("\\n"); break;
                case '\r': sb.Append("\\r"); break;
                case '\t': sb.Append("\\t"); break;
                case '\b': sb.Append("\\b"); break;
                case '\f': sb.Append("\\f"); break;
                default:
                    if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c);
                    break;
            }
        }
        sb.Append('"');
    }

    // ---- binary save format ----
    public string SaveToBase64()
    {
        var ms = new MemoryStream();
        using (var w = new BinaryWriter(ms, Encoding.UTF8)) Serialize(w);
        return Convert.ToBase64String(ms.ToArray());
    }

    public static JSONNode LoadFromBase64(string base64)
    {
        using (var r = new BinaryReader(new MemoryStream(Convert.FromBase64String(base64)), Encoding.UTF8)) return Deserialize(r);
    }

    void Serialize(BinaryWriter w)
    {
        var cls = this as JSONClass;
        var arr = this as JSONArray;
        if (cls is not null)
        {
            // A JSON null is written under its own tag 0, which SimpleJSON's binary format does
            // not have.
            w.Write((byte)Tag.Class); w.Write(cls.Count);
            foreach (var k in cls.Keys) { w.Write(k); cls[k].Serialize(w); }
        }
        else if (arr is not null)
        {
            w.Write((byte)Tag.Array); w.Write(arr.Count);
            for (var i = 0; i < arr.Count; i++) arr[i].Serialize(w);
        }
        else if (this is JSONData) { w.Write((byte)Tag.Value); w.Write(Value); }
        else w.Write((byte)Tag.Null);
    }

    static JSONNode Deserialize(BinaryReader r)
    {
        var tag = (Tag)r.ReadByte();
        switch (tag)
        {
            case Tag.Class:
            {
                var n = new JSONClass();
                for (int i = 0, c = r.ReadInt32(); i < c; i++) { var k = r.ReadString(); n.Add(k, Deserialize(r)); }
                return n;
            }
            case Tag.Array:
            {
                var n = new JSONArray();
                for (int i = 0, c = r.ReadInt32(); i < c; i++) n.Add(null, Deserialize(r));
                return n;
            }
            // Only tags 0 to 3 are read. SimpleJSON's binary format also has typed int, double,
            // bool and float tags, and those end in a FormatException here.
            case Tag.Value: return new JSONData(r.ReadString());
            case Tag.Null: return new JSONNull();
            default: throw new FormatException("SimpleJSON: unknown tag " + (int)tag);
        }
    }

    // ---- JSON text ----
    public static JSONNode Parse(string json)
    {
        if (json == null) return null;
        var pos = 0;
        SkipWs(json, ref pos);
        if (pos >= json.Length) return null;
        var node = ParseValue(json, ref pos);
        SkipWs(json, ref pos);
        if (pos < json.Length) throw Error(json, pos);
        return node;
    }

    static Exception Error(string s, int pos) { return new FormatException("SimpleJSON: bad JSON at " + pos); }

    static void SkipWs(string s, ref int pos) { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }

    static void Expect(string s, ref int pos, char c)
    {
        SkipWs(s, ref pos);
        if (pos >= s.Length || s[pos] != c) throw Error(s, pos);
        pos++;
    }

    static JSONNode ParseValue(string s, ref int pos)
    {
        SkipWs(s, ref pos);
        if (pos >= s.Length) throw Error(s, pos);
        var c = s[pos];
        if (c == '{')
        {
            var n = new JSONClass();
            pos++; SkipWs(s, ref pos);
            if (pos < s.Length && s[pos] == '}') { pos++; return n; }
            while (true)
            {
                SkipWs(s, ref pos);
                if (pos >= s.Length || s[pos] != '"') throw Error(s, pos);
                var key = ParseString(s, ref pos);
                Expect(s, ref pos, ':');
                n.Add(key, ParseValue(s, ref pos));
                SkipWs(s, ref pos);
                if (pos < s.Length && s[pos] == ',') { pos++; continue; }
                Expect(s, ref pos, '}');
                return n;
            }
        }
        if (c == '[')
        {
            var n = new JSONArray();
            pos++; SkipWs(s, ref pos);
            if (pos < s.Length && s[pos] == ']') { pos++; return n; }
            while (true)
            {
                n.Add(null, ParseValue(s, ref pos));
                SkipWs(s, ref pos);
                if (pos < s.Length && s[pos] == ',') { pos++; continue; }
                Expect(s, ref pos, ']');
                return n;
            }
        }
        if (c == '"') return new JSONData(ParseString(s, ref pos));
        var start = pos;
        while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '-' || s[pos] == '+' || s[pos] == '.')) pos++;
        var word = s.Substring(start, pos - start);
        if (word == "null") return new JSONNull();
        double d;
        // Bare words other than null, true, false and numbers are rejected here, whereas
        // SimpleJSON's parser keeps any unquoted token as a string value.
        if (word == "true" || word == "false" || double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            return new JSONData(word);
        throw Error(s, start);
    }

    static string ParseString(string s, ref int pos)
    {
        var sb = new StringBuilder();
        pos++;
        while (true)
        {
            if (pos >= s.Length) throw Error(s, pos);
            var c = s[pos++];
            if (c == '"') return sb.ToString();
            if (c != '\\') { sb.Append(c); continue; }
            if (pos >= s.Length) throw Error(s, pos);
            var e = s[pos++];
            switch (e)
            {
                case 'n': sb.Append('\n'); break;
                case 'r': sb.Append('\r'); break;
                case 't': sb.Append('\t'); break;
                case 'b': sb.Append('\b'); break;
                case 'f': sb.Append('\f'); break;
                case 'u':
                    if (pos + 4 > s.Length) throw Error(s, pos);
                    sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                    pos += 4;
                    break;
                default: sb.Append(e); break;
            }
        }
    }
}

public class JSONClass : JSONNode
{
    readonly Dictionary<string, JSONNode> _items = new Dictionary<string, JSONNode>();
    readonly List<string> _order = new List<string>();

    public override JSONNode this[string key]
    {
        get { JSONNode n; return _items.TryGetValue(key, out n) ? n : new JSONLazyCreator(this, key); }
        set { Add(key, value); }
    }

    public override JSONNode this[int index]
    {
        // An out-of-range index gives a placeholder here, where SimpleJSON's object gives null.
        get { return index >= 0 && index < _order.Count ? _items[_order[index]] : new JSONLazyCreator(this, null); }
        // An out-of-range write adds the value under a fresh Guid key, where SimpleJSON's object
        // ignores it.
        set { if (index >= 0 && index < _order.Count) _items[_order[index]] = value ?? new JSONNull(); else Add(null, value); }
    }

    public override int Count { get { return _order.Count; } }
    public override IEnumerable<string> Keys { get { return _order.ToArray(); } }

    public override void Add(string key, JSONNode item)
    {
        if (key == null) key = Guid.NewGuid().ToString();
        if (!_items.ContainsKey(key)) _order.Add(key);
        _items[key] = item ?? new JSONNull();
    }

    internal override void Write(StringBuilder sb)
    {
        sb.Append('{');
        for (var i = 0; i < _order.Count; i++)
        {
            if (i > 0) sb.Append(',');
            Quote(sb, _order[i]); sb.Append(':'); _items[_order[i]].Write(sb);
        }
        sb.Append('}');
    }
}

class JSONArray : JSONNode
{
    readonly List<JSONNode> _list = new List<JSONNode>();

    public override JSONNode this[int index]
    {
        get { return index >= 0 && index < _list.Count ? _list[index] : new JSONLazyCreator(this, null); }
        set { if (index >= 0 && index < _list.Count) _list[index] = value ?? new JSONNull(); else Add(null, value); }
    }

    public override int Count { get { return _list.Count; } }
    public override void Add(string key, JSONNode item) { _list.Add(item ?? new JSONNull()); }

    internal override void Write(StringBuilder sb)
    {
        sb.Append('[');
        for (var i = 0; i < _list.Count; i++) { if (i > 0) sb.Append(','); _list[i].Write(sb); }
        sb.Append(']');
    }
}

class JSONData : JSONNode
{
    string _value;
    public JSONData(string value) { _value = value ?? ""; }
    public override string Value { get { return _value; } set { _value = value ?? ""; } }
    internal override void Write(StringBuilder sb) { Quote(sb, _value); }
}

class JSONNull : JSONNode
{
    internal override bool IsNullLike { get { return true; } }
}

// Stands for a key or index that is not there yet: reads as empty and == null; writing to it creates it in its parent.
class JSONLazyCreator : JSONNode
{
    JSONNode _parent, _made;
    readonly string _key;

    public JSONLazyCreator(JSONNode parent, string key) { _parent = parent; _key = key; }

    /// <summary>
    /// Once a key or index write has made a container, this no longer compares equal to null.
    /// SimpleJSON's placeholder always does.
    /// </summary>
    internal override bool IsNullLike { get { return _made is null; } }

    void Set(JSONNode value)
    {
        if (_parent is null) return;
        _parent.Add(_key, value);
        _parent = null;
    }

    public override string Value { get { return ""; } set { Set(new JSONData(value)); } }

    // Writing below a missing node makes it a container: an array for index writes, an object for key writes.
    public override void Add(string key, JSONNode item)
    {
        if (_made is null) { _made = key == null ? (JSONNode)new JSONArray() : new JSONClass(); Set(_made); }
        _made.Add(key, item);
    }

    public override JSONNode this[int index]
    {
        get { return _made is not null ? _made[index] : new JSONLazyCreator(this, null); }
        set { if (_made is not null) _made[index] = value; else Add(null, value); }
    }

    public override JSONNode this[string key]
    {
        get { return _made is not null ? _made[key] : new JSONLazyCreator(this, key); }
        set { if (_made is not null) _made[key] = value; else Add(key, value); }
    }
}
