/*
 * One shared ResourceLoaderMulti for "Pets/UI_Pet", created on the first Instance read. Get hands
 * its key to GetSprite.
 */
using UnityEngine;

public class PetLoader : ResourceLoaderMulti
{
    static PetLoader _instance;

    public PetLoader(string resourcePath) : base(resourcePath) { }

    public static PetLoader Instance
    {
        get { return _instance ?? (_instance = new PetLoader("Pets/UI_Pet")); }
    }

    public Sprite Get(string key)
    {
        return GetSprite(key);
    }
}
