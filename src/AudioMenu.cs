/*
 * Plays the menu clip when asked and, while it is sounding, eases the volume based on the Laculo
 * object's animarPinchos. The volume is lowered toward 0.4 when the flag is false and raised
 * toward 1 when it is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AudioMenu : MonoBehaviour {
	public AudioClip[] clip;
	private AudioSource audio;
	public int audio_state = -1;
	private float currentRatio;
	public bool sonando;
	public bool subir;
	public bool bajar;
	private float volumen = 0.4f;
	private float veloVolumen = 6f;

	/// <summary>
	/// Sonar calls this to fetch the AudioSource. Update uses audio whenever sonando is true, so
	/// Sonar must have played once before that.
	/// </summary>
	void Componente () {
		audio = GetComponent<AudioSource> ();
		audio.loop = false;
		audio.playOnAwake = false;
	}

	/// <summary>
	/// This plays only when audio_state is 0 or 1 and sonando is true. It then resets audio_state
	/// to -1, so a second call does nothing until the state is set again.
	/// </summary>
	public void Sonar () {
		switch (audio_state) {
		case 0:case 1:
			if (sonando) {
				Componente ();
				audio.clip = clip [1];
				audio.Play ();

				audio_state = -1;
			}
			break;
		}
	}

	void Update(){
		if (sonando) {
			if (audio_state == 1) {
				if (currentRatio < clip [1].length && sonando) {
					currentRatio += Time.deltaTime;
					audio_state = -1;
				} else if (currentRatio >= clip [1].length && sonando) {
					currentRatio = 0;
					sonando = false;
				}
			}

			// The object is looked up by name every frame, so a "Laculo" with a Laculo component
			// must exist while sonando is true.
			Laculo laculo = GameObject.Find ("Laculo").GetComponent<Laculo>();
			if (laculo.animarPinchos == false) {
				if (audio.volume > volumen && bajar) {
					// At 6 per second, one 60 fps frame removes 0.1. Starting from 1, the volume
					// passes 0.4 in about six frames, and bajar then clears.
					audio.volume -= veloVolumen * Time.deltaTime;
				} else if (audio.volume <= volumen && bajar) {
					bajar = false;
				}
			} else if (laculo.animarPinchos == true) {
				if (audio.volume < 1 && subir) {
					audio.volume += veloVolumen * Time.deltaTime;
				} else if (audio.volume >= 1 && subir) {
					subir = false;
				}
			}
		}
	}
}
