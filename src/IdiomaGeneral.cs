using UnityEngine;
using UnityEngine.UI;

public class IdiomaGeneral : MonoBehaviour { //Solo sirve para Castellano e Inglés.
	
	//Posición de las imagenes en las arrays y orden de las mismas.
	//0 = CastellanoInvocacion, 1 = CastellanoBackMenu, 2 = CastellanoOpciones,
	//3 = InglésInvocacion, 4 = InglésBackMenu, 5 = InglésOpciones.
	public Sprite[] imgs;

	void Update () {
		if (VariablesGlobales.idioma == "Castellano") { //Si es Castellano el idioma actual...
			Image botonInvocar = GameObject.Find ("Invocar").GetComponent<Image>(); //Buscamos las imagenes en la escena.
			Image botonBackMenu = GameObject.Find ("BackMenu").GetComponent<Image>();
			Image botonOpciones = GameObject.Find ("Opciones").GetComponent<Image>();

			botonInvocar.sprite = imgs [0]; //Y cambiamos sus imagenes.
			botonBackMenu.sprite = imgs [1];
			botonOpciones.sprite = imgs [2];

			if (VariablesGlobales.opciones == true) { //Y por último, este cambio de opciones no es necesario hacerlo siempre, así que te aseguras que primero esta abierto el menu de opciones.
				Text sonidoLabel = GameObject.Find ("LabelSonidos").GetComponent<Text> ();
				Text idiomaLabel = GameObject.Find ("Idioma Label").GetComponent<Text> ();
				Text opcionesLabel = GameObject.Find ("Opciones Label").GetComponent<Text> ();
				Text volver = GameObject.Find ("TextVolver").GetComponent<Text> ();

				sonidoLabel.text = "Sonidos";
				idiomaLabel.text = "Idioma";
				opcionesLabel.text = "Opciones";
				volver.text = "Volver";
			}
		} else if (VariablesGlobales.idioma == "Inglés") {
			Image botonInvocar = GameObject.Find ("Invocar").GetComponent<Image>();
			Image botonBackMenu = GameObject.Find ("BackMenu").GetComponent<Image>();
			Image botonOpciones = GameObject.Find ("Opciones").GetComponent<Image>();

			botonInvocar.sprite = imgs [3];
			botonBackMenu.sprite = imgs [4];
			botonOpciones.sprite = imgs [5];

			if (VariablesGlobales.opciones == true) {
				Text sonidoLabel = GameObject.Find ("LabelSonidos").GetComponent<Text> ();
				Text idiomaLabel = GameObject.Find ("Idioma Label").GetComponent<Text> ();
				Text opcionesLabel = GameObject.Find ("Opciones Label").GetComponent<Text> ();
				Text volver = GameObject.Find ("TextVolver").GetComponent<Text> ();

				sonidoLabel.text = "Sounds";
				idiomaLabel.text = "Language";
				opcionesLabel.text = "Options";
				volver.text = "Back";
			}
		} else if (VariablesGlobales.idioma != "Castellano" && VariablesGlobales.idioma != "Inglés") {
			VariablesGlobales.idioma = "Inglés"; //Si la función IdiomaGeneral detecta algo que no es Castellano o Inglés, forzará al idioma a Inglés.
		}
	}
}
