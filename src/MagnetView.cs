/*
 * Keeps the magnet flag on for 3.5 seconds after each activation. While it is on, tiles on layer
 * 10 that touch this trigger are marked as magnetised.
 */
using UnityEngine;
using System;
using UniRx;
using UniRx.Triggers;
public class MagnetView : MagnetViewViewBase
{
    IDisposable _disposableMagnet;

    #region Bindings
    public override void IsMagnetChanged(bool value)
    {
        base.IsMagnetChanged(value);
        if (value)
        {
            // Disposing the old timer means a new activation restarts the full 3.5 seconds instead
            // of ending early.
            if (_disposableMagnet != null)
            {
                _disposableMagnet.Dispose();
            }
            _disposableMagnet = Observable.Timer(TimeSpan.FromMilliseconds(3500)).Subscribe((_) =>
            {
                Magnet.IsMagnet = false;
            });
        }
    }
    #endregion

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (Magnet.IsMagnet)
        {
            if (other.gameObject.layer == 10)
            {
                var info = other.GetComponent<TileInfo>();
                info.IsMagnet = true;

            }
        }
    }
}
