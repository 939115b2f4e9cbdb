/*
 * Loads a JSON array of records into a dictionary keyed by a value from each record. The first
 * field of the first record names the key column. LoadData builds each row's key from that column,
 * or from several columns for two special key names, and keeps only the first row per non-empty
 * key. Reload and ReadJson both load a text asset from Resources, parse it and fill the field
 * names, key name and data. Reload reuses this table after clearing it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class StTable
{
    public string           KeyName;
    public List<string>     FieldNames;

    public Dictionary<string, JSONNode> Data;


    private static Dictionary<string, int> _mult_key_name;

    public StTable() {

        KeyName     = string.Empty;
        FieldNames  = new List<string>();
        Data        = new Dictionary<string, JSONNode>();

    }

    public void Clear()
    {
        KeyName = string.Empty;
        FieldNames.Clear();
        Data.Clear();
        
    }

    public bool LoadData(JSONNode node)
    {
        // Without a key column nothing is loaded and false is returned.
        if (string.IsNullOrEmpty(KeyName))
        {
            return false;
        }

        for (int i = 0; i < node.Count; i++)
        {
            string key;
            // For key column "consume_type" with value 2 and buy_times 3, the key is "2-3".
            switch (KeyName)
            {
                case "pet_form":
                    key = node[i][KeyName] + "-" + node[i]["pet_element"] + "-" + node[i]["advance"] + "-" + node[i]["pet_level"];
                    break;

                case "consume_type":
                    key = node[i][KeyName] + "-" + node[i]["buy_times"];
                    break;

                default:
                    key = node[i][KeyName];
                    break;
            }
            // Rows with an empty or already seen key are skipped, so the first such row wins.
            if (!string.IsNullOrEmpty(key) && !Data.ContainsKey(key))
            {
                try
                {
                    Data.Add(key, node[i]);
                }
                catch (UnityException e)
                {
                    Debug.Log(e.Message);
                }
            }
        }
        return true;
    }

    public void Reload(string path)
    {
        Clear();
        // Everything up to "Resources/" and the extension are dropped, as Resources.Load takes the path.
        int path_index = path.IndexOf("Resources/",System.StringComparison.Ordinal) + "Resources/".Length;
        // For "Assets/Resources/Tables/item.json" the load path becomes "Tables/item".
        path           = System.IO.Path.ChangeExtension(path.Substring(path_index), null);

        TextAsset jsonFile = Resources.Load<TextAsset>(path);
        
        JSONNode jsonContent = JSONNode.Parse(jsonFile.text);

        // An empty or unparsed file leaves the table cleared.
        if (jsonContent == null || jsonContent.Count < 1)
        {
            return;
        }

        FieldNames = jsonContent[0].Keys.ToList<string>();
        if ((FieldNames != null) && (FieldNames.Count > 0))
        {
            KeyName = FieldNames[0];
        }

        LoadData(jsonContent);
    }

    /* read json file and return class StTable */
    public static StTable ReadJson(string path)
    {
        StTable newTable      = new StTable();
        TextAsset jsonFile    = Resources.Load<TextAsset>(path);
        JSONNode jsonContent  = JSONNode.Parse(jsonFile.text);

        if (jsonContent == null || jsonContent.Count < 1)
        {
            return newTable;
        }


        newTable.FieldNames = jsonContent[0].Keys.ToList<string>();
        if ((newTable.FieldNames != null) && (newTable.FieldNames.Count > 0))
        {
            newTable.KeyName = newTable.FieldNames[0];
        }

        newTable.LoadData(jsonContent);

        return newTable;
    }
}
