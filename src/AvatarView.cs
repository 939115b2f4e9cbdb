/*
 * Rebuilds the avatar model each time the character id changes. It clears the view's children and
 * instantiates the prefab named by the id from Prefabs/Roles/Avatars, parented at the origin with
 * unit scale.
 */
using System;
using UnityEngine;

public class AvatarView : AvatarViewViewBase
{
    public override void LoadExecuted()
    {
        base.LoadExecuted();
        if (Avatar.ChacacterId < 1)
        {
            return;
        }
        // Ids below 1 return before this point and keep the old model. A missing or non-GameObject
        // prefab returns after it, which leaves the view empty.
        transform.Clear();
        var obj = Resources.Load(String.Format("Prefabs/Roles/Avatars/{0}", Avatar.ChacacterId));
        if (obj == null)
        {
            return;
        }
        var art = Instantiate(obj) as GameObject;
        if (art == null)
        {
            return;
        }
        art.transform.SetParent(transform);
        art.transform.localScale = Vector3.one;
        art.transform.localPosition = Vector3.zero;
    }

    public override void ChacacterIdChanged(int value)
    {
        base.ChacacterIdChanged(value);
        LoadExecuted();
    }
}
