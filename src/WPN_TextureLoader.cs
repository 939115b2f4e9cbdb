/*
 * Creates a loader on a new game object, fetches a texture from a URL in a coroutine and
 * dispatches "loaded" with the texture once the download finishes.
 */
using UnityEngine;
using System.Collections;
using UnionAssets.FLE;

public class WPN_TextureLoader : EventDispatcher {

	
	string _url;

	public WPN_TextureLoader() {
	}

	public static WPN_TextureLoader Create() {
		return new GameObject("WPN_TextureLoader").AddComponent<WPN_TextureLoader>();
	}

	public void LoadTexture(string url) {
		_url = url;
		StartCoroutine(LoadCoroutin());

	}


	IEnumerator LoadCoroutin() {
		WWW www        = new WWW(_url);
		yield return www;

		dispatch("loaded", www.texture);

	}



}
