/*
 * Static helpers that show and hide the platform preloader popup.
 */
using UnityEngine;
using UnionAssets.FLE;


public class WP8NativeUtils  {

	public WP8NativeUtils() {
		
	}

	public static void ShowPreloader() {
		WP8PopUps.PopUp.ShowPreLoader(100);
	}

	public static void HidePreloader() {
		WP8PopUps.PopUp.HidePreLoader();
	}
}
