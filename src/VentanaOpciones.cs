/*
 * Registers this object as the shared options window at Awake, starts it hidden and clears the
 * opciones flag.
 */
using UnityEngine;

public class VentanaOpciones : MonoBehaviour
{
    [HideInInspector]
    public GameObject ventana;

    void Awake()
    {
        ventana = gameObject;
        VariablesGlobales.ventanaOpciones = ventana;
        ventana.SetActive(false);
        VariablesGlobales.opciones = false;

    }

}
