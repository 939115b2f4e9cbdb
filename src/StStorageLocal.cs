/*
 * Stores strings in PlayerPrefs encrypted through StCypher and decrypts them on reading.
 */
using UnityEngine;

public class StStorageLocal
{
    public static void put(string key, string value)
    {
        PlayerPrefs.SetString(key, StCypher.Encrypt(value));
        // Writes PlayerPrefs to disk at once instead of waiting for the application to quit.
        PlayerPrefs.Save();
    }

    public static string get(string key)
    {
        var val = PlayerPrefs.GetString(key);
        // A missing key reads as an empty string and is returned as is instead of being decrypted.
        return string.IsNullOrEmpty(val) ? val : StCypher.Decrypt(val);
    }

    public static bool exist(string key)
    {
        return PlayerPrefs.HasKey(key);
    }
}
