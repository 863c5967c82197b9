using UnityEngine;
using UnityEngine.UI;

public class Preguntas : MonoBehaviour {

	public bool hacerPregunta; //CambiarBotonInvocar lo pone a true al pulsar Invocar.
	public string pregunta; //La pregunta escrita, que Respuestas compara con la del fichero.

	void Update () {
		Respuestas respuesta = GetComponent<Respuestas> ();
		if (hacerPregunta == true && respuesta.lanzarRespuesta == false) { //Una sola vez por pulsación, y nunca mientras se responde.
			InputField texto = GameObject.Find ("Preguntas").GetComponent<InputField> ();
			pregunta = texto.text;
			hacerPregunta = false;

			Sounds musica = FindObjectOfType<Sounds> (); //La música para mientras se responde; Respuestas la vuelve a poner.
			musica.Stopping ();

			respuesta.Response ();
		}
	}
}
