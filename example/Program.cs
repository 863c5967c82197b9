/*
 * El arranque del juego: da al motor la lista de escenas, carga la escena 0 y lleva a cabo las
 * órdenes de la entrada estándar, una por línea, hasta quit o el final de la entrada.
 */
using System;
using System.Globalization;
using UnityEngine;

CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Engine.sceneLoaded += escena => Console.WriteLine("scene " + escena);
Engine.Start(Escenas.Lista, Escenas.Lista[0].name);
string linea;
while ((linea = Console.ReadLine()) != null && Jugador.Ejecutar(linea)) { }
