/*
 * Patron pairs a name with a callback and an optional integer point. All three are set only by the
 * constructors, and the two-argument form leaves Punto at 0.
 */
using UnityEngine;
using System;


/*
 * Fichero con la clase para reconocer patrones
 */

// Clase que contiene un par nombre-callback
public class Patron
{
	// Nombre del patron
    public string Nombre
    {
        get;
        private set;
    }

    // Punto de control
    public int Punto
    {
        get;
        private set;
    }

    // Callback a ejecutar cuando se dice la palabra
    public Action Callback
    {
        get;
        private set;
    }

	// Constructora
    public Patron(string pName, Action pCallback)
    {
        Nombre = pName;
        Callback = pCallback;
    }

    public Patron(string pName, int punto,Action pCallback)
    {
        Nombre = pName;
        Punto = punto;
        Callback = pCallback;
    }

}
