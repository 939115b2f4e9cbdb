/*
 * Static helpers for creating and destroying game objects in a way that works both in play mode
 * and in the editor, and for turning encoded data into integer arrays. One GetArrayInt reads a
 * base64 string through zlib decompression. The other packs a raw byte list four bytes at a time.
 */
using System;

using System.Collections;

using UnityEngine;
using System.Collections.Generic;
using System.IO;

using System.Text;
using System.Xml.Serialization;

/// <summary>
/// A collection of common functions that are accessible from any other script.
/// </summary>

public class STTools
{
    /// <summary>
    /// Add a child game object to the parent.
    /// </summary>

    static public GameObject AddChild(GameObject parent)
    {
        return AddChild(parent, true);
    }
    /// <summary>
    /// Resets local position, rotation and scale and copies the parent's layer, so the child sits
    /// exactly at its parent; with a null parent the object stays at the scene root.
    /// </summary>
    static public GameObject AddChild(GameObject parent, bool undo)
    {
        GameObject ob = new GameObject();
        if (parent != null)
        {
            Transform t = ob.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            ob.layer = parent.layer;
        }
        return ob;
    }

    /// <summary>
    /// And a child game object to the parent and return it.
    /// </summary>

    static public GameObject AddChild(GameObject parent, GameObject prefab)
    {
        // The prefab copy gets the same local reset and layer as the empty child above.
        GameObject ob = UnityEngine.Object.Instantiate(prefab) as GameObject;

        if (ob != null && parent != null){
            Transform t = ob.transform;
            t.SetParent(parent.transform);
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            ob.layer = parent.layer;
        }
        return ob;
    }

    /// <summary>
    /// Object.Destroy is not allowed outside play mode, so edit-mode calls go through
    /// DestroyImmediate instead.
    /// </summary>
    static public void Destroy(UnityEngine.Object obj)
    {
        if (obj != null)
        {
            if (Application.isPlaying)
            {
               
                if (obj is GameObject)
                {
                    GameObject go = obj as GameObject;
                    // Destroy only takes effect at the end of the frame; detaching first removes
                    // the object from its parent's children right away.
                    go.transform.SetParent(null);
                }
                UnityEngine.Object.Destroy(obj);
                
            }
            else UnityEngine.Object.DestroyImmediate(obj);
        }
    }

    static public void DestroyImmediate(UnityEngine.Object obj)
    {
        if (obj != null)
        {
            if (Application.isEditor) UnityEngine.Object.DestroyImmediate(obj);
            else UnityEngine.Object.Destroy(obj);
        }
    }
    public static byte[] strToByteArray(String str)
    {
        // Characters outside ASCII become '?' bytes.
        System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
        return encoding.GetBytes(str);
    }

    /// <summary>
    /// Decodes the base64, inflates the zlib data, then reads length 32-bit little-endian values.
    /// Unsigned values above int.MaxValue wrap to negative, and too little data makes ReadUInt32
    /// throw.
    /// </summary>
    public static int[] GetArrayInt(string data, int length)
    {
        int[] result = new int[length];
        Stream stream = new MemoryStream(Convert.FromBase64String(data), false);
        stream = new Ionic.Zlib.ZlibStream(stream, Ionic.Zlib.CompressionMode.Decompress, false);
        using (stream)
        {
            using (var reader = new BinaryReader(stream))
            {
                for (var i = 0; i < length; i++)
                {
                    result[i] = (int)reader.ReadUInt32();
                }
            }
        }

        return result;
    }
    public static int[] GetArrayInt(IList<byte> buffer)
    {
        // Trailing bytes that do not fill a whole group of four are ignored, e.g. 10 bytes give 2
        // values.
        var count = buffer.Count / 4;
        var result = new int[count];
        for (var i = 0; i < count; i++)
        {
            var start = i * 4;
            // All bytes are always little endian (Schema)
            var value = buffer[start + 3] << 24 | buffer[start + 2] << 16 | buffer[start + 1] << 8 | buffer[start];
            // Example: bytes 0x01, 0x02, 0x00, 0x00 give 1 | 2 << 8 = 513.
            result[i] = value;
        }

        return result;
    }
}
