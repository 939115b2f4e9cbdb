/*
 * Component exposing three pointer and drop handlers with empty bodies, plus an image flag.
 */
using UnityEngine;

public class StEvent : MonoBehaviour
{
    public bool _IsImage;

    public void PointerEnter()
    {

    }

    public void PointerClick()
    {

    }

    public void Drop()
    {

    }
}
