/*
 * Share captures the screen and hands it to the share utility. The capture runs as a coroutine
 * wrapped in a UniRx observable. When it completes, a log line is written on the main thread.
 */
using strange.extensions.command.impl;
using UniRx;
using System.Collections;
using UnityEngine;

public class PopupEndGameController : PopupEndGameControllerBase
{
	public override void InitializePopupEndGame(PopupEndGameViewModel popupEndGame)
	{
	}

	public override void Share(PopupEndGameViewModel popupEndGame)
	{
		base.Share(popupEndGame);

		var imgShareTexObs = Observable.FromCoroutine(TakeScreenshot);
		Observable.WhenAll(imgShareTexObs)
			.ObserveOnMainThread()
			.Subscribe(xs => {				
	            Debug.Log ("Done");
	        });			
	}

	IEnumerator TakeScreenshot()
	{
		// ReadPixels needs the frame fully rendered, so the coroutine waits for the end of the
		// frame first.
		yield return new WaitForEndOfFrame();

		var width = Screen.width;
		var height = Screen.height;
		// RGB24 without mipmaps, sized to the current screen, so the whole view is copied.
		var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();    
		UM_ShareUtility.ShareMedia ("Play with me!", string.Format("Anime Run 2, play with me: {0}", StUtil.LinkGame),tex);
		// The texture is destroyed as soon as ShareMedia returns.
		Object.Destroy(tex);
	}
}
