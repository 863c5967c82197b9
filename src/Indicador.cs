using UnityEngine;
using UnityEngine.UI;

public class Indicador : MonoBehaviour { //Este script es para apagar o prender el indicador de pregunta.
	Image indicadorImg;
	public Sprite[] imgs; //Dependiendo del idioma, le pondremos el idioma correspondiente a cada uno.

	public void IndicarOFF () {
		indicadorImg = GetComponent<Image> ();
		indicadorImg.enabled = false;
	}

	public void IndicarON () {
		if (VariablesGlobales.idioma == "Castellano") {
			indicadorImg = GetComponent<Image> ();
			indicadorImg.sprite = imgs [0];
			indicadorImg.enabled = true;
		} else if (VariablesGlobales.idioma == "Inglés") {
			indicadorImg = GetComponent<Image> ();
			indicadorImg.sprite = imgs [1];
			indicadorImg.enabled = true;
		}
	}
}
