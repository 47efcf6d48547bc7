/*
 * Keeps itself alive across scenes, preloads a StartApp ad, then moves to the next scene.
 */
using UnityEngine;

public class AdsManager : MonoBehaviour {

	private float curtime = 0.0f;

	// Use this for initialization
	void Start () {
	
		// Without this, the level load below would destroy this object.
		DontDestroyOnLoad (gameObject);
		
		StartApp.StartAppWrapper.loadAd ();

		Application.LoadLevel (Application.loadedLevel + 1);
	}
}
