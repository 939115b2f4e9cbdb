/*
 * Persists the player's character detail records as a lazily created singleton. The first Instance
 * access loads a Base64-encoded JSON record from local storage under a fixed key. If that fails,
 * it starts an empty table at revision 1 and writes it back. Callers change entries through Data
 * and then call Commit, which raises the revision and saves the whole table.
 */
using System.Collections.Generic;
using System.Linq;

public class StCharacterDetailTable
{
    private const string Key = "StCharacterDetailTable";

    private static StCharacterDetailTable _instance;

    private static readonly object Lock = new object();

    private Dictionary<int, StCharacterDetail> _data;
    /// <summary>
    /// Counts saved changes; each Commit adds one before writing.
    /// </summary>
    private int _revision;

    private StCharacterDetailTable()
    {
    }

    public static Dictionary<int, StCharacterDetail> Data
    {
        get { return Instance._data; }
    }

    public int Revision
    {
        get { return _revision; }
        // Setting Revision also commits. Example: setting 7 saves 8, because Commit increments
        // first.
        set
        {
            _revision = value;
            Commit();
        }
    }

    public static bool HasHero(int id)
    {
        return Data.ContainsKey(id);
    }

    public static StCharacterDetailTable Instance
    {
        get
        {
            // The lock keeps two threads from both building and loading the table.
            lock (Lock)
            {
                if (_instance != null)
                {
                    return _instance;
                }

                _instance = new StCharacterDetailTable();

                if (_instance.Load())
                {
                    return _instance;
                }

                _instance.Init();
                // Commit reads Instance again, but C# locks are reentrant and _instance is already
                // set, so the nested call returns this object. The new table is saved at revision
                // 2.
                Commit();

                return _instance;
            }
        }
    }

    private void Init()
    {
        _revision = 1;
        _data = new Dictionary<int, StCharacterDetail>();
    }

    private bool Load()
    {
        var str = StStorageLocal.get(Key);

        if (string.IsNullOrEmpty(str))
        {
            return false; // Json theo key rỗng
        }

        // A record that does not decode, or holds an id twice, counts as no save, and the caller
        // starts afresh.
        try
        {
            var node = JSONNode.LoadFromBase64(str);

            return Deserialize(node);
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    public static void Commit()
    {
        // Example: a table at revision 3 is saved as 4.
        Instance._revision++;
        var str = Instance.Serialize();
        StStorageLocal.put(Key, str);
    }

    private string Serialize()
    {
        var node = new JSONClass();

        node["Revision"].AsInt = _revision;
        
        var index = 0;
        // Entries are written as an array in dictionary order. Each id travels inside its
        // serialized detail, not as a key.
        foreach (var pair in Data)
        {
            node["Data"][index++] = pair.Value.Serialize();
        }

        return node.SaveToBase64();
    }

    private bool Deserialize(JSONNode node)
    {
        // A missing or empty Revision, or a missing Data node, makes the record count as no save.
        if (string.IsNullOrEmpty(node["Revision"].Value))
        {
            return false;
        }

        if (node["Data"] == null)
        {
            return false;
        }

        _revision = node["Revision"].AsInt;

        var herosNode = node["Data"];
        _data = new Dictionary<int, StCharacterDetail>();
        for (var i = 0; i < herosNode.Count; i++)
        {
            var stCharacter = new StCharacterDetail(herosNode[i]);
            // A duplicate Id in the saved array makes Add throw, and Load then fails.
            Data.Add(stCharacter.Id, stCharacter);
        }

        return true;
    }

    public int CharacterSelected
    {
        // Returns the Id of the first Selected entry in dictionary order, or 0 when none is
        // selected.
        get { return Data.Where(pair => pair.Value.Selected).Select(pair => pair.Value.Id).FirstOrDefault(); }
    }

    public StCharacterDetail Get(int id)
    {
        StCharacterDetail character;
        // Returns null for an unknown id instead of throwing.
        return Data.TryGetValue(id, out character) ? character : null;
    }

    /// <summary>
    /// Adds in memory only. It returns false for an existing id, and nothing is stored until Commit
    /// runs.
    /// </summary>
    public bool Add(StCharacterDetail character)
    {
        if (Data.ContainsKey(character.Id))
        {
            return false;
        }

        Data.Add(character.Id, character);

        return true;
    }
}
