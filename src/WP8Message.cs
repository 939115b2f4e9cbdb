/*
 * Creates a popup component on a new game object with a title and message. When the popup reports
 * back, it runs OnComplete, dispatches "complete" and destroys its game object.
 */
using UnityEngine;
using WP8PopUps;

public class WP8Message : WP8PopupBase {

	public System.Action OnComplete = () => {};

	public WP8Message() {

	}

	public static WP8Message Create(string title, string message) {
		WP8Message pm   = new GameObject("WP8Message").AddComponent<WP8Message>();
		pm.title        = title;
		pm.message      = message;

		pm.init();
		return pm;
	}

	public void init(){

	}

	public void onPopUpCallBack() {
		OnComplete.Invoke();
		dispatch("complete");
		GameObject.Destroy(gameObject);

	}
}
