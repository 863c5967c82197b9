using UnityEngine;
using UnityEngine.SceneManagement;

public class SesionIniciada3D : MonoBehaviour
{

    public void NuevaSesion()
    {

        MovimientoBotones notClosed = GameObject.Find("Botones").GetComponent<MovimientoBotones>();

        SonidoPulsar movimientoPausa = gameObject.GetComponent<SonidoPulsar>();

        movimientoPausa.Pulsamos();
        notClosed.MovimientoOpciones();

    }

    public void ComenzarSesion3D()
    {

        VariablesGlobales.escena = "3DSimpleMode";
        SceneManager.LoadScene("3DSimpleMode");

    }

}
