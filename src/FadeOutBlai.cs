/*
 * Starts the FadeOFFDorrevio component on this object fading toward opaque, and loads the "Intro"
 * scene once that component sets load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class FadeOutBlai : MonoBehaviour {
	
	public void Fade () {
		FadeOFFDorrevio fadeOFF = GetComponent<FadeOFFDorrevio> ();
		if (fadeOFF.alpha < 1f)
			fadeOFF.StartFade (1);
	}

	void Update () {
		FadeOFFDorrevio fadeOFF = GetComponent<FadeOFFDorrevio> ();
		if (fadeOFF.load) {
			SceneManager.LoadScene ("Intro");
		}
	}
}
