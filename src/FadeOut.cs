/*
 * Starts the FadeOFF component on this object fading toward opaque, and loads scene "#1" once it
 * reports load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class FadeOut : MonoBehaviour {
	
	public void Fade () {
		FadeOFF fadeOFF = GetComponent<FadeOFF> ();
		if (fadeOFF.alpha < 1f)
			fadeOFF.StartFade (1);
	}

	void Update () {
		FadeOFF fadeOFF = GetComponent<FadeOFF> ();
		if (fadeOFF.load) {
			SceneManager.LoadScene ("#1");
		}
	}
}
