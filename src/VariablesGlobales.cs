using UnityEngine;

public class VariablesGlobales : MonoBehaviour {
	public static GameObject ventanaOpciones; //Se usa en el panel de opciones, pero no lo he llegado a utilizar.

	public static string idioma; //En qué idioma se encuentra el juego en este momento/Se utiliza en Opciones y en la mayoria de código.
	public static bool opciones; //Se usa en 'IdiomaGeneral.cs' para saber si se puede modificar el texto de las opciones para el idioma que se encuentre.
	public static bool quitarSonido; //Con este bool conseguimos quitar o poner el sonido del menu.
	public static bool noIndicacionesMenu; //Este bool se usa para que no vuelva a salir la informacion del menu inicial.
	public static bool noIndicacionesTabla_1; //Este bool se usa para que no vuelva a salir la informacion de la primera escena.
	public static bool imagenInicial; //Se usa en 'EstadoNivel_1.cs' junto con 'Preguntas.cs' y 'CambiarPista.cs'
	public static string escena;//Se usa para saber desde que escena entraste al menu y volver a la misma.
}
