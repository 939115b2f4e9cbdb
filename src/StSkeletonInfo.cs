/*
 * Lists animation names and reports whether a given name is among them by exact, case-sensitive
 * match.
 */
using UnityEngine;
using System.Collections.Generic;

public class StSkeletonInfo : MonoBehaviour 
{
    public List<string> AnimationNames;

    public bool Is_Have(string s) {
        foreach (var n in AnimationNames) {
            if ( n.Equals(s)) {
                return true;
            }
        }

        return false;
    }

}
