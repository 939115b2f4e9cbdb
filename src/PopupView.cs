/*
 * Base for popups that animate whenever their active flag changes: a slide from a random screen
 * edge, a plain show or hide, or a zoom, chosen by the popup's MoveType. Each finished animation
 * clears the parent popup manager's Lock when a manager is set, and the hide paths also deactivate
 * the object. The slide keeps per-view state: the resting position cached on the first call, and
 * the edge picked on show, which is reused on hide.
 */
using UnityEngine;
using DG.Tweening;

public abstract class PopupView : PopupViewViewBase
{
    /// <summary>
    /// Slide-in time in seconds; sliding out adds 0.2, so it takes 0.52 s.
    /// </summary>
    const float TimeMove = 0.32f;
    Vector3 _posCache;
    bool _isCache;
    int _direct;
    #region implemented abstract members of PopupViewViewBase
    public override void ActiveChanged(bool value)
    {
        base.ActiveChanged(value);
        switch (Popup.MoveType)
        {
            case (MoveType.Slide):
                SlideRandom(value);
                break;
            case (MoveType.Appear):
                Appear(value);
                break;
            case (MoveType.Zoom):
                Zoom(value);
                break;
            // Any other move type changes nothing, including the manager's Lock.
            default:
                break;
        }
    }
    #endregion

    public void Zoom(bool value)
    {
        if(value)
        {
            this.gameObject.SetActive(true);
            this.transform.localScale = Vector3.zero;
            // The zoom grows from scale zero to one over 0.25 s, and Lock is cleared only when the
            // tween completes.
            transform.DOScale(Vector3.one, 0.25f).OnComplete(ZoomInDone);
        }
        else
        {
            transform.DOScale(Vector3.zero, 0.25f).OnComplete(ZoomOutDone);
        }
    }

    void ZoomInDone()
    {
        if (Popup.ParentPopupManager == null)
        {
            return;
        }
        Popup.ParentPopupManager.Lock = false;
    }

    void ZoomOutDone()
    {
        this.gameObject.SetActive(false);
        if (Popup.ParentPopupManager == null)
        {
            return;
        }
        Popup.ParentPopupManager.Lock = false;
    }

    public void Appear(bool value)
    {
        this.gameObject.SetActive(value);
        if (Popup.ParentPopupManager == null)
        {
            return;
        }
        Popup.ParentPopupManager.Lock = false;
    }

    public void SlideRandom(bool value)
    {
        // The first call only caches the resting position and returns, for either value, without
        // animating or clearing Lock.
        if (!_isCache)
        {
            _isCache = true;
            _posCache = this.transform.localPosition;
            return;
        }
        Tweener tweener;
        if (value)
        {
            this.gameObject.SetActive(true);
            // Integer Random.Range excludes the upper bound, so the edge is 0 to 3: up, down, left
            // and right in the cases below.
            _direct = Random.Range(0, 4);
            switch (_direct)
            {
                case 0:
                    // From() places the popup two screen heights above its position and tweens it
                    // back to where it was.
                    tweener = this.transform.DOLocalMoveY(Screen.height * 2, TimeMove).From();
                    break;
                case 1:
                    tweener = this.transform.DOLocalMoveY(-Screen.height * 2, TimeMove).From();
                    break;
                case 2:
                    tweener = this.transform.DOLocalMoveX(-Screen.width * 2, TimeMove).From();
                    break;
                default:
                    tweener = this.transform.DOLocalMoveX(Screen.width * 2, TimeMove).From();
                    break;
            }
            tweener.OnComplete(MoveInDone);
        }
        else
        {
            // Hiding leaves toward the edge the last show came from, because _direct is kept from
            // that show.
            switch (_direct)
            {
                case 0:
                    tweener = this.transform.DOLocalMoveY(Screen.height * 2, TimeMove + 0.2f);
                    break;
                case 1:
                    tweener = this.transform.DOLocalMoveY(-Screen.height * 2, TimeMove + 0.2f);
                    break;
                case 2:
                    tweener = this.transform.DOLocalMoveX(-Screen.width * 2, TimeMove + 0.2f);
                    break;
                default:
                    tweener = this.transform.DOLocalMoveX(Screen.width * 2, TimeMove + 0.2f);
                    break;
            }
            tweener.OnComplete(OnMoveOutDone);
        }
    }

    public void MoveInDone()
    {
        if (Popup.ParentPopupManager == null)
        {
            return;
        }
        Popup.ParentPopupManager.Lock = false;
    }

    public void OnMoveOutDone()
    {
        this.gameObject.SetActive(false);
        // The cached position is restored because the hide tween leaves the popup off-screen for
        // the next slide-in.
        this.transform.localPosition = _posCache;
        if (Popup.ParentPopupManager == null)
        {
            return;
        }
        Popup.ParentPopupManager.Lock = false;
    }


}
