/*
 * Slides the BackMenu and Opciones buttons in from the left, holds them in place and slides them
 * back out, all driven frame by frame from Update once Aparecer is called. Awake must run first,
 * because it looks up both buttons and parks them at the hidden x. The three bools mark the phases
 * in order: aparecer means running, regresar means the outward slide is done, and puntoRetorno
 * means the hold timer may count. Menu is a separate button action that nudges both chain speeds
 * and loads scene "#1".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AparecerMenuRapido : MonoBehaviour {
	const float posXFin = -145f;
	const float posYMenu = 21f;
	const float posYOpciones = -20f;

	const float speed = 95f;

	/// <summary>
	/// Starts at posXFin so that it matches where Awake parks the buttons.
	/// </summary>
	float currentX = posXFin;
	float desaparecer = 5f;

	bool aparecer;
	bool regresar;
	bool puntoRetorno;

	Button menu;
	Button opciones;
	Button myself;

	void Awake(){
		menu = GameObject.Find ("BackMenu").GetComponent<Button>();
		opciones = GameObject.Find ("Opciones").GetComponent<Button>();
		menu.transform.localPosition = new Vector3 (posXFin, posYMenu, menu.transform.localPosition.z);
		opciones.transform.localPosition = new Vector3 (posXFin, posYOpciones, opciones.transform.localPosition.z);
	}

	public void Aparecer(){
		aparecer = true;
	}

	public void Menu(){ //Función del menu inicial.
		// Each speed gets at most one frame's deltaTime added, and only while it is below 0.04.
		if (MoverCadenaDch.speed < 0.04f) {
			MoverCadenaDch.speed+=Time.deltaTime;
		}
		if (MoverCadenaIzq.speed < 0.04f) {
			MoverCadenaIzq.speed+=Time.deltaTime;
		}
		VariablesGlobales.escena = "#1";
		SceneManager.LoadScene ("#1");
	
	}

	void Update () {
		if (aparecer == true) {
			// The own button stays non-interactable until the buttons are fully back at posXFin.
			myself = GetComponent<Button> ();
			myself.interactable = false;

			// At 95 units per second, going from -145 to 0 takes about 1.53 s. The overshoot is
			// then clamped to 0, and the phase flags stop this branch.
			if (currentX < 0f && regresar == false) {
				currentX += speed * Time.deltaTime;
				menu.transform.localPosition = new Vector3 (currentX, posYMenu, menu.transform.localPosition.z);
				opciones.transform.localPosition = new Vector3 (currentX, posYOpciones, opciones.transform.localPosition.z);
			} else if (currentX >= 0f && regresar == false) {
				currentX = 0f;
				menu.transform.localPosition = new Vector3 (currentX, posYMenu, menu.transform.localPosition.z);
				opciones.transform.localPosition = new Vector3 (currentX, posYOpciones, opciones.transform.localPosition.z);
				regresar = true;
				puntoRetorno = true;
			}
				
			// The 5 s hold only starts counting once the buttons have reached x = 0.
			if (desaparecer > 0f && puntoRetorno == true) {
				desaparecer -= Time.deltaTime;
			} else if (desaparecer <= 0f && puntoRetorno == true) {
				// Once the buttons are back at -145, every flag and the timer are reset, so a
				// later Aparecer call replays the whole cycle.
				if (currentX > posXFin && regresar == true) {
					currentX -= speed * Time.deltaTime;
					menu.transform.localPosition = new Vector3 (currentX, posYMenu, menu.transform.localPosition.z);
					opciones.transform.localPosition = new Vector3 (currentX, posYOpciones, opciones.transform.localPosition.z);
				} else if (currentX <= posXFin && regresar == true) {
					currentX = posXFin;
					menu.transform.localPosition = new Vector3(currentX, posYMenu, menu.transform.localPosition.z);
					opciones.transform.localPosition = new Vector3 (currentX, posYOpciones, opciones.transform.localPosition.z);
					regresar = false;
					aparecer = false;
					puntoRetorno = false;
					myself.interactable = true;
					desaparecer = 5f;
				}
			}
		}
	}
}
