/*
 * Plays the triskel frames forward while animarTriskel is true and backward once it is false, and
 * fades the image's alpha according to Laculo.animarPinchos. AccesoTriskel and RetrocesoTriskel
 * stop any running coroutine and start Triskel again. Because i and full persist between runs, a
 * restart resumes from the current frame. After all frames are shown, a timer repeatedly makes
 * Mensaje appear.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Triske : MonoBehaviour {

	public Sprite[] dibuTrisky;

	public bool animarTriskel = false;
	bool full = false;

	public float tempoAnima = 0.15f;

	int i = 0;

	Image spriteTriske;

	float waitInfo = 2f;
	float alpha = 1f;

	IEnumerator Triskel(){
		spriteTriske = GetComponent<Image> ();
		while (animarTriskel) {
			// Each frame is held for tempoAnima seconds, 0.15 s by default.
			while (i < dibuTrisky.Length && full == false) {
				spriteTriske.sprite = dibuTrisky [i];
				i++;
				yield return new WaitForSeconds (tempoAnima);
			}

			if (i >= dibuTrisky.Length) {
				full = true;
				if (waitInfo > 0f) {
					// Only half a frame's deltaTime is subtracted each loop pass, so 2 s of
					// waitInfo lasts about 4 s. After that, Mensaje appears and the timer
					// restarts.
					waitInfo -= Time.deltaTime / 2f;
				} else {
					Mensaje.alpha = 1f; 
					Mensaje.aparecer = true;
					waitInfo = 2f;
				}
			}

			Laculo scriptRef = GameObject.Find ("Laculo").GetComponent<Laculo> ();
			if (scriptRef.animarPinchos == true) {
				if (alpha < 1f) {
					alpha += Time.deltaTime;
					spriteTriske.color = new Color (spriteTriske.color.r, spriteTriske.color.g, spriteTriske.color.b, alpha);
				} else if (alpha >= 1f) {
					alpha = 1f;
				}
			}else if(alpha < 1f){
				alpha += Time.deltaTime;
				spriteTriske.color = new Color(spriteTriske.color.r, spriteTriske.color.g, spriteTriske.color.b, alpha);
			}else if(alpha >= 1f){
				alpha = 1f;
			}

			yield return 0;
		}

		while (!animarTriskel) {
			// The index is decremented before it is used, so frames play from Length-1 down to 0.
			while (i > 0 && full == true) {
				i--;
				spriteTriske.sprite = dibuTrisky [i];
				yield return new WaitForSeconds (tempoAnima);
			}

			if (i <= 0) {
				full = false;
				waitInfo = 2f;
			}

			Laculo scriptRef = GameObject.Find ("Laculo").GetComponent<Laculo> ();
			if (scriptRef.animarPinchos == false) {
				// With the spikes not animating, the image fades down to a floor of 0.5 rather
				// than vanishing.
				if (alpha > 0.5f) {
					alpha -= Time.deltaTime;
					spriteTriske.color = new Color (spriteTriske.color.r, spriteTriske.color.g, spriteTriske.color.b, alpha);
				} else {
					alpha = 0.5f;
				}
			} else if(alpha < 1f) {
				alpha += Time.deltaTime;
				spriteTriske.color = new Color (spriteTriske.color.r, spriteTriske.color.g, spriteTriske.color.b, alpha);
			}else{
				alpha = 1f;
			}
			yield return 0;
		}
	}

	//Esta función se utiliza para retroceder, paso a paso, los pinchos completados.
	public void RetrocesoTriskel(){
		animarTriskel = false;
		// Stopping first keeps two Triskel coroutines from changing the sprite and i at the same
		// time.
		StopAllCoroutines ();
		StartCoroutine (Triskel ());
	}

	public void AccesoTriskel(){
		Laculo scriptRef = FindObjectOfType<Laculo> ();
		if (scriptRef.animarPinchos == true) {
			animarTriskel = true;
			StopAllCoroutines ();
			StartCoroutine (Triskel ());
		}
	}
}
