using UnityEngine;

public class MoverPlanchette : MonoBehaviour { //Respuestas llama a GenerarMovimiento cada frame con la letra a la que tiene que ir.

	const float speed = 4f; //Velocidad de la planchette.
	const float parada = 1.5f; //Segundos que se queda en cada letra.
	const float levantada = 3.2f; //Con este valor Respuestas sabe que se ha levantado y puede terminar la respuesta.

	public bool anclaje; //Esta encima de la letra.
	public float temp = parada; //Reloj de la parada, solo baja mientras esta anclada.

	public void GenerarMovimiento (Transform letra) {
		if (temp <= 0f) { //Se acaba la parada: se levanta sin moverse.
			anclaje = false;
			temp = levantada;
			return;
		}
		if (temp >= levantada) { //Empieza la siguiente parada.
			temp = parada;
		}

		transform.position = Vector3.MoveTowards (transform.position, letra.position, speed * Time.deltaTime);
		anclaje = transform.position == letra.position;
		if (anclaje == true) {
			temp -= Time.deltaTime;
		}
	}
}
