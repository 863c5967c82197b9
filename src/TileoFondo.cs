using UnityEngine;

public class TileoFondo : MonoBehaviour {

	public GameObject[] objetos; //The object you wanna instantiate
	public int largura; //And the sizes of the array/El tamaño del array donde se hará el tileado.
	public int altura;

	public int[] construccion; //This array relates the array of position matrix. For example: 0=starObject, 1=FirstObjectInTheArray, etc.
	//Este array relaciona la matrix de posición del array. Por ejemplo: 0=starObject, 1=PrimerObjectoDelArrayObjetos, etc.
	
	private int[,] posicion; //This array works with the 'construccion' array. In this case, you haven't to change it.
	//Este array trabaja con 'construccion'. En este caso, no hace falta cambiarlo salvo causa mayor.

	void Start (){
		
		posicion = new int[largura, altura]; //The array of object type/Array de tipo arrayo objecto

		if (largura * altura > construccion.Length) {
			Debug.Log ("El tamaño no debe ser superior a: " + (largura * altura)); //If the size of the tiling is superior to the size of the array
		} //Si el tamaño del tileado es superior al del array

		//Tiling section/Sección de tileado
		for(int x = 0; x < largura; x++){
			for(int y = 0; y < altura; y++){ //For each position I indroduce the array values/Para cada posición, se introducen los valores del array
				posicion[x,y] = construccion[x * altura + y];
			}
		}
			
		for (int x = 0; x < largura; x++) {
			for (int y = 0; y < altura; y++) { //This is the tiling that organize it in the background of the game/Esta es la creación del tileado de fondo
				Vector3 posicionActual = new Vector3(x, y, 0f);
				if (posicion[x,y] < objetos.Length) {
					Instantiate (objetos [posicion[x,y]], posicionActual, transform.rotation);
				}
			}
		}
	}
}
