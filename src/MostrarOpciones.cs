/*
 * Opens the options window held in VariablesGlobales and sets the opciones flag that IdiomaInicial
 * reads.
 */
using UnityEngine;

public class MostrarOpciones : MonoBehaviour
{
    public void MostrarVentana()
    {
        GameObject opciones = VariablesGlobales.ventanaOpciones;
        VentanaOpciones vo = opciones.GetComponent<VentanaOpciones>();
        vo.ventana.SetActive(true);
        VariablesGlobales.opciones = true;
    }
}
