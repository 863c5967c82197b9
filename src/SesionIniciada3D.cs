/*
 * Button handlers for the 3D path. NuevaSesion plays the click sound and starts the menu swap on
 * the Botones object, and ComenzarSesion3D records and loads the 3D scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SesionIniciada3D : MonoBehaviour
{

    public void NuevaSesion()
    {

        MovimientoBotones botones = GameObject.Find("Botones").GetComponent<MovimientoBotones>();

        SonidoPulsar sonido = gameObject.GetComponent<SonidoPulsar>();

        sonido.Pulsamos();
        botones.MovimientoOpciones();

    }

    public void ComenzarSesion3D()
    {

        VariablesGlobales.escena = "3DSimpleMode";
        SceneManager.LoadScene("3DSimpleMode");

    }

}
