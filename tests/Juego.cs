using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game's scenes from the player's build list and drives them with its commands.</summary>
static class Juego
{
    /// <summary>The game's static fields as a fresh start has them.</summary>
    static readonly (FieldInfo campo, object valor)[] inicio = typeof(Respuestas).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(c => !c.IsLiteral && !c.IsInitOnly).Select(c => (c, c.GetValue(null))).ToArray();

    /// <summary>A new run at one scene, in the language that the Intro sets unless another is given.</summary>
    public static void Cargar(string escena, string idioma = "Inglés")
    {
        foreach ((FieldInfo campo, object valor) in inicio) campo.SetValue(null, valor);
        VariablesGlobales.idioma = idioma;
        UnityEngine.Random.InitState(7);
        Engine.Start(Escenas.Lista, escena);
    }

    public static void Ordenes(params string[] ordenes)
    {
        foreach (string orden in ordenes) Jugador.Ejecutar(orden);
    }

    public static T De<T>(string nombre) => GameObject.Find(nombre).GetComponent<T>();

    /// <summary>Runs frames until the condition holds, for at most the given seconds.</summary>
    public static bool Hasta(Func<bool> condicion, float segundos)
    {
        for (int i = 0; i < segundos * 60; i++)
        {
            if (condicion()) return true;
            Engine.Frame(Jugador.frame);
        }
        return condicion();
    }

    /// <summary>From the main menu at rest, Laculo's click and the buttons' slide in.</summary>
    public static void AbrirMenu()
    {
        Cargar("#1");
        Ordenes("click Laculo", "wait 3");
    }
}
