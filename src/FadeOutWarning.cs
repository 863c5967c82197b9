/*
 * FadeOFFWarning calls Fade after its wait to start fading back in. Update then loads build index
 * 1 once load is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class FadeOutWarning : MonoBehaviour {

	public void Fade () {
		FadeOFFWarning fadeOFF = GetComponent<FadeOFFWarning> ();
		if (fadeOFF.alpha < 1f)
			fadeOFF.StartFade (1);
	}

	void Update () {
		FadeOFFWarning fadeOFF = GetComponent<FadeOFFWarning> ();
		if (fadeOFF.load) {
			Application.LoadLevel(1);
		}
	}
}
