/*
 * Extension methods that destroy all children of a Transform, either at the end of the frame or at
 * once, and that read or set RectTransform sizes.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


public static class TransformEx
{
    /// <summary>
    /// Object.Destroy is deferred, so the children still show up on this transform until the frame
    /// ends.
    /// </summary>
    public static Transform Clear(this Transform transform)
    {
        foreach (Transform child in transform)
        {
            UnityEngine.Object.Destroy(child.gameObject);
        }
        return transform;
    }

    public static Transform ClearImmediate(this Transform transform)
    {
        // Children are collected first because DestroyImmediate detaches each child at once, which
        // would disturb the enumeration of the transform.
        List<GameObject> objects = new List<GameObject>();
        foreach (Transform child in transform)
        {
            objects.Add(child.gameObject);
        }
        objects.ForEach(child => UnityEngine.Object.DestroyImmediate(child));
        return transform;
    }

    /// <summary>
    /// Reads the laid-out rect width, which follows the anchors and differs from sizeDelta.x when
    /// the anchors are stretched.
    /// </summary>
    public static float GetWidth(this RectTransform transform)
    {
        return transform.rect.width;
    }

    /// <summary>
    /// Sets the size through sizeDelta, which is the size itself when the anchors meet at one point.
    /// </summary>
    public static void SetWidth(this RectTransform transform, float width)
    {
        transform.sizeDelta = new Vector2(width, transform.sizeDelta.y);
    }

    /// <summary>
    /// Keeps sizeDelta.x unchanged and replaces only the vertical part.
    /// </summary>
    public static void SetHeight(this RectTransform transform, float height)
    {
        transform.sizeDelta = new Vector2(transform.sizeDelta.x, height);
    }
}
