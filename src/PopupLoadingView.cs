/*
 * Loading popup that shows one random tip from a fixed list when it starts. The tip stays the same
 * while the popup remains up.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class PopupLoadingView : PopupLoadingViewViewBase
{
    public Text _TextTips;    

    public override void Start()
    {
        base.Start();
        // Integer Random.Range excludes the upper bound, so every index is valid. Tips listed
        // twice come up twice as often.
        _TextTips.text = _tips[UnityEngine.Random.Range(0, _tips.Length)];
    }

    private string[] _tips = new string[] {
        "Tip: everyone likes gift packages!",
        "Tip: you get bonus points even if you don't choose a sprite!",
        "Tip: everyone likes gift packages!",
        "Tip: dozens of super pets are coming",
        "Tip: choose sprites to get more extra points",
        "Tip: superdash for the first 700m? That's cool!",
        "Tip: use Holy Bracelet for the first 3,000m dash",
        "Tip: feel jealous? Choose Do Not Rank",
        "Tip: you get bonus points even if you don't choose a sprite!",
        "Tip: send hearts to your friends without losing yours",
        "Tip: win all new characters and vehicles in the lottery!"
    };
}
