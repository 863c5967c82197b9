/*
 * Scrolls this RawImage's texture sideways by shifting its uvRect each frame; the static speed is
 * shared and lowered by other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoverCadenaDch : MonoBehaviour
{

    [HideInInspector]
    public static float speed = 0.04f;
    private float currentXDch;

    void Update()
    {
        Cadena_Derecha();
    }

    private void Cadena_Derecha()
    {
        RawImage scrollCadena = GetComponent<RawImage>();
        currentXDch -= speed * Time.deltaTime;
        scrollCadena.uvRect = new Rect(currentXDch, 0f, 1f, 1f);
    }
}
