/*
 * Scrolls a RawImage texture sideways by growing its uvRect x offset every frame. At the static
 * speed of 0.04 per second, the offset grows by one full width every 25 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoverCadenaIzq : MonoBehaviour
{

    [HideInInspector]
    public static float speed = 0.04f;
    private float currentXIzq;

	// Update is called once per frame
	void Update ()
    {

        Cadena_Izq();
    }

    private void Cadena_Izq()
    {
        RawImage imagen = GetComponent<RawImage>();

        currentXIzq += speed * Time.deltaTime;
        imagen.uvRect = new Rect(currentXIzq, 0f, 1f, 1f);
    }

}
