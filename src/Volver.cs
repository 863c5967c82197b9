/*
 * Hides the options window found in the scene and clears the shared opciones flag.
 */
using UnityEngine;

public class Volver : MonoBehaviour
{

    public void Menu()
    {

        VentanaOpciones ventanaOpciones = FindObjectOfType<VentanaOpciones>();
        ventanaOpciones.ventana.SetActive(false);
        VariablesGlobales.opciones = false;

    }

}
