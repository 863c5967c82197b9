using UnityEngine;
using UnityEngine.UI;
//Este script se usa para la informacion de la pagina inicial.
public class Indicacion : MonoBehaviour {
	Image indication; //La informacion que aparecera.
	public Sprite[] imgs; //En que idiomas,, [0] Castellano y [1] Inglés.
	float alpha; //Transparencia
	bool desaparecer; //Esta función se usa para saber cuando empezar a contar los segundos o milisegundos.
	float speed = 3f; //Esta función se usa para la velocidad de desaparición & aparición.
	float tiempoParaDesaparecer = 10f; //Las indicaciones desaparecen a los segundos indicados.

	void Start () {
		indication = GetComponent<Image> (); //Se obtiene la imagen inicial de la escena.
		indication.color = new Color(indication.color.r, indication.color.g, indication.color.b, alpha); //Y se le dice que empieza con Alpha(0) de transparencia.
	}

	void Update () {
		if (VariablesGlobales.noIndicacionesTabla_1 == false) { //Como este script lo hemos usado en varias escena, hemos añadido una variable global para que quitemos la informacion del menu principal en futuras escenas.
			if (VariablesGlobales.idioma == "Castellano") {
				indication.sprite = imgs [0];
			} else if (VariablesGlobales.idioma == "Inglés") {
				indication.sprite = imgs [1];
			}
		}
	}

	public void Indicar(){ //Función para que aparezca y desaparezco la indicación inical.
		if (VariablesGlobales.noIndicacionesTabla_1 == false) {
			if (alpha < 1f && desaparecer == false) {
				alpha += speed * Time.deltaTime;
				indication.color = new Color (indication.color.r, indication.color.g, indication.color.b, alpha);
			} else if (alpha >= 1f && desaparecer == false) {
				alpha = 1f;
				indication.color = new Color (indication.color.r, indication.color.g, indication.color.b, alpha);
				desaparecer = true;
			}

			if (desaparecer == true) {
				if (tiempoParaDesaparecer > 0f) {
					tiempoParaDesaparecer -= Time.deltaTime;
				} else if (alpha > 0f && desaparecer == true) {
					alpha -= speed * Time.deltaTime;
					indication.color = new Color (indication.color.r, indication.color.g, indication.color.b, alpha);
				} else if (alpha <= 0f && desaparecer == true) {
					alpha = 0f;
					indication.color = new Color (indication.color.r, indication.color.g, indication.color.b, alpha);
					desaparecer = false;
					VariablesGlobales.noIndicacionesTabla_1 = true;
					Sugerencia.sr.enabled = false;
				}
			}
		}
	}
}
