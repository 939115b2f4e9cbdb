/*
 * Draws a numeric string as a row of image digits. Each change of Number destroys the old digit
 * objects and creates one prefab per character, taking its sprite from NumberLoader for the
 * label's font. Awake must run first, because it creates the list and loads the prefab; until then
 * DrawNumber returns without drawing.
 */
using System.Collections.Generic;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LabelNumberView : LabelNumberViewViewBase
{
    public GameObject _ObjNumbers;
    private GameObject _partern;
    private List<GameObject> _spriteNumbers;
    private int _numberDigit;

    #region Bindings
    public override void NumberChanged(string value)
    {
        base.NumberChanged(value);
        DrawNumber(value);
    }
    #endregion

    #region View Logic

    private void DrawNumber(string value)
    {
        if (_spriteNumbers == null || _ObjNumbers == null)
        {
            return;
        }

        foreach (var item in _spriteNumbers)
        {
            STTools.Destroy(item);
        }
        _spriteNumbers.Clear();

        var chars = value.ToCharArray();
        var i = 0;
        // Stored so GetPos can align each digit against the full length of the current string.
        _numberDigit = chars.Length;
        foreach (var item in chars)
        {
            var go = Instantiate(_partern) as GameObject;
            if (go != null)
            {		
                var sprite = NumberLoader.Instance.GetNumber(LabelNumber.FontName, item);
                go.transform.SetParent(_ObjNumbers.transform);
                go.transform.localPosition = GetPos(i);
                go.transform.localScale = Vector3.one;
                var img = go.GetComponent<Image>();
                img.sprite = sprite;
                                
                var rect = img.GetComponent<RectTransform>();
                // Height is fixed to the font size and width follows the sprite's aspect ratio.
                // For example, a 30x60 sprite at size 40 becomes 20 wide.
                var rate = sprite.rect.width / sprite.rect.height;
                rect.SetHeight(_FontSize);
                rect.SetWidth(_FontSize * rate);

                _spriteNumbers.Add(go);
            }
            i++;
        }
    }

    /// <summary>
    /// Places digits 0.75 font sizes apart. With 3 digits at size 40, a left pivot gives 0, 30 and
    /// 60; a right pivot gives -60, -30 and 0; any other pivot centres them on the middle digit as
    /// -30, 0 and 30.
    /// </summary>
    private Vector3 GetPos(int index)
    {
        var x = 0f;

        switch (LabelNumber.HorizontalPivot)
        {
            case Pivot.Left:
                x = LabelNumber.FontSize * index * 0.75f;
                break;

            case Pivot.Right:
                x = -LabelNumber.FontSize * (_numberDigit - index - 1) * 0.75f;
                break;

            default:
                var center = ((float)(_numberDigit - 1)) / 2;

                x = Mathf.Abs(index - center) > 0 ? (index - center) * LabelNumber.FontSize * 0.75f : 0;
                break;
        }

        return new Vector3(x, 0, 0);
    }

    public override void Awake()
    {
        base.Start();
        _spriteNumbers = new List<GameObject>();
        _partern = Resources.Load("Prefabs/Number") as GameObject;
    }

    public void OnDrawGizmos()
    {
    }
    #endregion
}
