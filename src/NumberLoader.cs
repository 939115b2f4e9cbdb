/*
 * Loads digit sprites for a named font through one lazily created shared loader rooted at
 * "Numbers/".
 */
using UnityEngine;

public class NumberLoader : ResourceLoaderMulti
{
    static NumberLoader _instance;
    public NumberLoader(string resourcePath) : base(resourcePath) { }
    public static NumberLoader Instance
    {
        get { return _instance ?? (_instance = new NumberLoader("Numbers/")); }
    }

    public Sprite GetNumber(string fontName, char digit)
    {
        // For font "gold" and digit '7' the sprite name is "gold_7".
        string spriteName = string.Format("{0}_{1}", fontName, digit);
        return GetSprite(spriteName);
    }
}
