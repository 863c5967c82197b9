/*
 * Plays a timed title sequence in which UI images fade in one after another. A skip button slides
 * in once the first image is shown, and a button handler can jump straight to the finished state.
 * Awake sets the language, hides the images and starts the Intro coroutine. Intro runs once per
 * frame and advances a chain of boolean stage flags: each stage raises one image's alpha until it
 * reaches 1, then sets the next flag. Saltar forces every alpha and flag to the end state, which
 * stops the coroutine on its next pass, and it also starts Update's fade of the audio volume.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IntroScript : MonoBehaviour {

	/// <summary>
	/// This is set only by Saltar; once true, Update lowers the AudioSource volume every frame.
	/// </summary>
	private bool saltar;

	/// <summary>
	/// Stage flags are set once each, in the order aHecho, storyHecho, ofHecho, wonderHecho,
	/// andHecho, fondoHecho, g, presentHecho. Every stage tests the full pattern of all eight flags,
	/// so at most one stage is active at a time.
	/// </summary>
	private bool fondoHecho, aHecho, storyHecho, ofHecho, wonderHecho, andHecho, presentHecho;

	/// <summary>
	/// g is set when image 7 finishes. alphaCargada is set when the sequence completes or is
	/// skipped, and it ends the Intro loop.
	/// </summary>
	[HideInInspector]
	public bool g, alphaCargada;

	/// <summary>
	/// These are the skip button's x positions. Moving at speedSalto it slides left from 800 to
	/// -286, which is 1086 units or about 3.1 s. It then moves right 117 units, about 0.33 s, and
	/// stops at -169.
	/// </summary>
	private float posicionSaltoInicio = 800;
	private float posicionSaltoMedio = -286;
	private float posicionSaltoFin = -169;

	private float speedSalto = 350;
	/// <summary>
	/// Fade rates are in alpha per second; most stages halve them. For example, speedStory 0.5
	/// becomes 0.25, so its image takes 4 s.
	/// </summary>
	private float speedFondo = 0.6f;
	private float speedA = 0.2f;
	private float speedStory = 0.5f;
	private float speedOf = 0.5f;
	private float speedWonder = 2;
	private float speedAnd = 0.24f;
	private float speedSadism = 0.2f;
	private float speedPresent = 0.11f;
	/// <summary>
	/// After a skip, the volume drops by this much per second, so from 1 it needs 12.5 s to reach
	/// 0.
	/// </summary>
	private float speedSound = 0.08f;

	/// <summary>
	/// Index 0 is the background, indices 2 to 8 are faded in order, and index 9 is the skip
	/// button, so the array needs at least ten entries.
	/// </summary>
	public Image[] _object;

	/// <summary>
	/// skip[0] is shown for "Inglés" and skip[1] for "Castellano".
	/// </summary>
	public Sprite[] skip;

	private RectTransform saltarIntro;

	public AudioClip clip;

	/// <summary>
	/// All alphas start at the float default of 0, which is why Awake can use them to make the
	/// images invisible.
	/// </summary>
	private float alphaFondo;
	private float alphaA;
	private float alphaStory;
	private float alphaOf;
	private float alphaWonder;
	private float alphaAnd;
	private float alphaSadism;
	private float alphaPresent;

	private float currentPos;

	/// <summary>
	/// puntoMedio stops the leftward branch from firing again once the button moves back right past
	/// -286. Without it, the button would oscillate around that point.
	/// </summary>
	private bool puntoMedio;
	private bool puntoFinal;

	void Awake () {
		// The language is always set to English here and published through
		// VariablesGlobales.idioma. CambioBotones reads that value every frame to choose its
		// button sprites.
		VariablesGlobales.idioma = "Inglés";

		if (VariablesGlobales.idioma == "Castellano") {
			_object [9].sprite = skip [1];
		} else if (VariablesGlobales.idioma == "Inglés") {
			_object [9].sprite = skip [0];
		}

		saltarIntro = _object [9].GetComponent <RectTransform> ();
		// The button starts at x = 800 and keeps its y; currentPos then follows the same value.
		saltarIntro.anchoredPosition = new Vector2 (posicionSaltoInicio, saltarIntro.anchoredPosition.y);

		currentPos = saltarIntro.anchoredPosition.x;

		// Image 0 and images 2 to 8 get alpha 0. Image 1 is written back with its own colour, so
		// it keeps whatever alpha it had.
		_object[0].color = new Color (_object[0].color.r,_object[0].color.g,_object[0].color.b,alphaFondo);
		_object[1].color = new Color (_object[1].color.r,_object[1].color.g,_object[1].color.b,_object[1].color.a);
		_object[2].color = new Color (_object[2].color.r,_object[2].color.g,_object[2].color.b,alphaA);
		_object[3].color = new Color (_object[3].color.r,_object[3].color.g,_object[3].color.b,alphaStory);
		_object[4].color = new Color (_object[4].color.r,_object[4].color.g,_object[4].color.b,alphaOf);
		_object[5].color = new Color (_object[5].color.r,_object[5].color.g,_object[5].color.b,alphaWonder);
		_object[6].color = new Color (_object[6].color.r,_object[6].color.g,_object[6].color.b,alphaAnd);
		_object[7].color = new Color (_object[7].color.r,_object[7].color.g,_object[7].color.b,alphaSadism);
		_object[8].color = new Color (_object[8].color.r,_object[8].color.g,_object[8].color.b,alphaPresent);

		StartCoroutine (Intro ());

	}

	/// <summary>
	/// Each pass advances the button motion and the active fade stage by one frame. The loop ends
	/// when alphaCargada is true at the while check.
	/// </summary>
	IEnumerator Intro(){
		while (!alphaCargada) {
			// The button moves only after aHecho is set, that is, once image 2 is fully visible.
			if (currentPos > posicionSaltoMedio && aHecho == true && !puntoMedio) {
				currentPos -= speedSalto * Time.deltaTime;
				saltarIntro.anchoredPosition = new Vector2 (currentPos, saltarIntro.anchoredPosition.y);
			} else if (currentPos < posicionSaltoFin && aHecho == true && !puntoFinal) {
				puntoMedio = true;
				currentPos += speedSalto * Time.deltaTime;
				saltarIntro.anchoredPosition = new Vector2 (currentPos, saltarIntro.anchoredPosition.y);
			} else if (currentPos >= posicionSaltoFin && aHecho == true && !puntoFinal) {
				puntoFinal = true;
				currentPos = posicionSaltoFin;
				saltarIntro.anchoredPosition = new Vector2 (currentPos, saltarIntro.anchoredPosition.y);
			}

			// The background stage comes sixth, after image 6 sets andHecho. At 0.3 per second it
			// takes about 3.3 s, then sets fondoHecho, which unlocks image 7.
			if (alphaFondo < 1 && fondoHecho == false && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == true && andHecho == true && g == false && presentHecho == false) {
				alphaFondo += speedFondo * Time.deltaTime/2;
				_object[0].color = new Color (_object[0].color.r,_object[0].color.g,_object[0].color.b,alphaFondo);
			} else if (alphaFondo >= 1 && fondoHecho == false && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == true && andHecho == true && g == false && presentHecho == false) {
				fondoHecho = true;
			}

			// This is the first stage and runs only while every flag is false. Image 2 fades in at
			// 0.2 per second, so it takes 5 s.
			if (alphaA < 1 && fondoHecho == false && aHecho == false && storyHecho == false && ofHecho == false && wonderHecho == false && andHecho == false && g == false && presentHecho == false) {
				alphaA += speedA * Time.deltaTime;
				_object[2].color = new Color (_object[2].color.r, _object[2].color.g, _object[2].color.b, alphaA);
				// This needs an AudioSource on this object. The clip is started only while the
				// source is idle, so it is not layered every frame.
				AudioSource aSource = GetComponent<AudioSource> ();
				if (!aSource.isPlaying) {
					aSource.PlayOneShot (clip);
				}
			} else if (alphaA >= 1 && fondoHecho == false && aHecho == false && storyHecho == false && ofHecho == false && wonderHecho == false && andHecho == false && g == false && presentHecho == false) {
				aHecho = true;
			}

			// This stage runs only after aHecho. Image 3 fades in over 4 s.
			if (alphaStory < 1 && fondoHecho == false && aHecho == true && storyHecho == false && ofHecho == false && wonderHecho == false && andHecho == false && g == false && presentHecho == false) {
				alphaStory += speedStory * Time.deltaTime/2;
				_object[3].color = new Color (_object[3].color.r,_object[3].color.g,_object[3].color.b,alphaStory);
			} else if (alphaStory >= 1 && fondoHecho == false && aHecho == true && storyHecho == false && ofHecho == false && wonderHecho == false && andHecho == false && g == false && presentHecho == false) {
				storyHecho = true;
			}

			// Image 4 fades in at 0.5 per second with no halving, so it takes 2 s.
			if (alphaOf < 1 && fondoHecho == false && aHecho == true && storyHecho == true && ofHecho == false && wonderHecho == false && andHecho == false && g == false && presentHecho == false) {
				alphaOf += speedOf * Time.deltaTime;
				_object[4].color = new Color (_object[4].color.r,_object[4].color.g,_object[4].color.b,alphaOf);
			} else if (alphaOf >= 1 && fondoHecho == false && aHecho == true && storyHecho == true && ofHecho == false && wonderHecho == false && andHecho == false && g == false && presentHecho == false) {
				ofHecho = true;
			}

			// Image 5 fades in at 2 / 2 = 1 per second, so it takes 1 s.
			if (alphaWonder < 1 && fondoHecho == false && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == false && andHecho == false && g == false && presentHecho == false) {
				alphaWonder += speedWonder * Time.deltaTime/2;
				_object[5].color = new Color (_object[5].color.r,_object[5].color.g,_object[5].color.b,alphaWonder);
			} else if (alphaWonder >= 1 && fondoHecho == false && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == false && andHecho == false && g == false && presentHecho == false) {
				wonderHecho = true;
			}

			// Image 6 fades in at 0.12 per second, so it takes about 8.3 s.
			if (alphaAnd < 1 && fondoHecho == false && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == true && andHecho == false && g == false && presentHecho == false) {
				alphaAnd += speedAnd * Time.deltaTime/2;
				_object[6].color = new Color (_object[6].color.r,_object[6].color.g,_object[6].color.b,alphaAnd);
			} else if (alphaAnd >= 1 && fondoHecho == false && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == true && andHecho == false && g == false && presentHecho == false) {
				andHecho = true;
			}

			// This runs only after the background has finished. Image 7 fades in at 0.1 per
			// second, so it takes 10 s.
			if (alphaSadism < 1 && fondoHecho == true && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == true && andHecho == true && g == false && presentHecho == false) {
				alphaSadism += speedSadism * Time.deltaTime/2;
				_object[7].color = new Color (_object[7].color.r,_object[7].color.g,_object[7].color.b,alphaSadism);
			} else if (alphaSadism >= 1 && fondoHecho == true && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == true && andHecho == true && g == false && presentHecho == false) {
				g = true;
			}

			// This is the last stage. Image 8 fades in at 0.055 per second, so it takes about 18.2
			// s.
			if (alphaPresent < 1 && fondoHecho == true && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == true && andHecho == true && g == true && presentHecho == false) {
				alphaPresent += speedPresent * Time.deltaTime/2;
				_object[8].color = new Color (_object[8].color.r, _object[8].color.g, _object[8].color.b, alphaPresent);
			} else if (alphaPresent >= 1 && fondoHecho == true && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == true && andHecho == true && g == true && presentHecho == false) {
				presentHecho = true;
			}

			// alphaFondo and alphaPresent are not listed here; fondoHecho and presentHecho already
			// imply they reached 1.
			if (alphaA >= 1 && alphaStory >= 1 && alphaOf >= 1 && alphaWonder >= 1 && alphaAnd >= 1 && alphaSadism >= 1
				&& fondoHecho == true && aHecho == true && storyHecho == true && ofHecho == true && wonderHecho == true && andHecho == true && g == true && presentHecho == true) {
				alphaCargada = true;
			}

				
			// A non-null yield value resumes the coroutine on the next frame.
			yield return alphaCargada;
		}
	}

	/// <summary>
	/// Called to skip the intro. It shows every image fully and sets every flag, so the coroutine
	/// stops at its next check.
	/// </summary>
	public void Saltar () {
		saltar = true;
		alphaA = 1;
		alphaFondo = 1;
		alphaAnd = 1;
		alphaOf = 1;
		alphaSadism = 1;
		alphaStory = 1;
		alphaWonder = 1;
		alphaPresent = 1;

		_object[0].color = new Color (_object[0].color.r,_object[0].color.g,_object[0].color.b,alphaFondo);
		_object[2].color = new Color (_object[2].color.r, _object[2].color.g, _object[2].color.b, alphaA);
		_object[3].color = new Color (_object[3].color.r,_object[3].color.g,_object[3].color.b,alphaStory);
		_object[4].color = new Color (_object[4].color.r,_object[4].color.g,_object[4].color.b,alphaOf);
		_object[5].color = new Color (_object[5].color.r,_object[5].color.g,_object[5].color.b,alphaWonder);
		_object[6].color = new Color (_object[6].color.r,_object[6].color.g,_object[6].color.b,alphaAnd);
		_object[7].color = new Color (_object[7].color.r,_object[7].color.g,_object[7].color.b,alphaSadism);
		_object[8].color = new Color (_object[8].color.r, _object[8].color.g, _object[8].color.b, alphaPresent);

		// The button position is left as it is, so a skip during the slide leaves the button
		// wherever it was.
		alphaCargada = true;
		fondoHecho = true;
		aHecho = true;
		storyHecho = true;
		ofHecho = true;
		wonderHecho = true;
		andHecho = true;
		g = true;
		presentHecho = true;

		// This needs a FadeOFF in the scene; FindObjectOfType would otherwise give nothing to set
		// timeWait on.
		FadeOFF fadeOFF = FindObjectOfType<FadeOFF> ();
		fadeOFF.timeWait = 0.2f;
	}

	/// <summary>
	/// After a skip, the volume falls every frame at speedSound.
	/// </summary>
	void Update () {
		if (saltar) {
			AudioSource aSource = GetComponent<AudioSource> ();
			if (aSource.volume > 0) {
				aSource.volume -= speedSound * Time.deltaTime;
			}
		}
	}
}
