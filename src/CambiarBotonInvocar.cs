using UnityEngine;
using UnityEngine.UI;

public class CambiarBotonInvocar : MonoBehaviour {
	
	public Sprite[] spt; //El listado es esto: 0 = CastellanoActivo, 1 = InglesActivo, 2 = CastellanoPress, 3 = InglesPress, 4 = CastellanoNoActivo, 5 = InglesNoActivo.

	InputField text; //Esta variable se usa para saber si hay texto introducido o no en la primera pregunta.

	public void Invocacion(){//Esta función se utiliza al pulsar el botón, ya que no lo podemos encontrar. El botón se escala para que se ejecute esta función al pulsar en la imagen del pez y es más facil detectar el botón pulsado.
		Button laButtonAChequear = GetComponent<Button> (); //Obtenemos el botón de la escena.
		if (laButtonAChequear.interactable == true) {
			Invocar ();
		}
	
	}
	void Invocar(){ //Esta función se usa para cambiar el botón cuando este se pulsa, ya que de lo contrario no cambia la imagen.
		Button elboton = GetComponent<Button> (); //Obtiene el botón.
		if (VariablesGlobales.idioma == "Castellano") {
			var spriteState = new SpriteState(); //Hace falta crear un cambio de estado del botón.
			spriteState.pressedSprite = spt [2]; //El cual le añades la nueva imagen al estado pulsado.
			elboton.spriteState = spriteState; //Al cual le indicas al botón que tienes que cambiar de estado.
		} else if (VariablesGlobales.idioma == "Inglés") {
			var spriteState = new SpriteState();
			spriteState.pressedSprite = spt [3];
			elboton.spriteState = spriteState;
		}
	
		Preguntas scriptRef = GameObject.Find ("Canvas").GetComponent<Preguntas> (); //Obtiene la pagina donde se encuentra la función para que se ejecute en su momento.
		scriptRef.hacerPregunta = true; //Ejecuta la función.
	}

	void Update () {
		Button elboton = GetComponent<Button> (); 
		text = GameObject.Find ("Preguntas").GetComponent<InputField> ();

		if (text.text != string.Empty) { //Si el text queda vacio, el botton se pone a no interactuable y la imagen se pone desenfocada.
			elboton.interactable = true;
			if (VariablesGlobales.idioma == "Castellano") {
				elboton.image.sprite = spt [0];
			} else if (VariablesGlobales.idioma == "Inglés") {
				elboton.image.sprite = spt [1];
			}
		} else if (text.text == string.Empty) {
			elboton.interactable = false;
			if (VariablesGlobales.idioma == "Castellano") {
				var spriteState = new SpriteState();
				spriteState.disabledSprite = spt[4];
				elboton.spriteState = spriteState;
			} else if (VariablesGlobales.idioma == "Inglés") {
				var spriteState = new SpriteState();
				spriteState.disabledSprite = spt[5];
				elboton.spriteState = spriteState;
			}
		}
	}
}
