/*
 * Event-dispatching base that carries a popup's title and message text.
 */
using UnityEngine;
using UnionAssets.FLE;

public class WP8PopupBase : EventDispatcher {
	public string title;
	public string message;
}
