/*
 * Tests the board scenes 3DSimpleMode and ARMode: a question makes the planchette spell an answer
 * drawn from the language's text files, and the quick menu, the one-time hints and AR tracking
 * behave as the tests expect. Preguntar types a question, clicks Invocar and then follows
 * FragmentResponse frame by frame. It checks that the text only grows and that the planchette
 * stands on the object named after each new letter. Leer reads the same Resources text files, so
 * expected answers come from that data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Juego;

public class PruebasTablero
{
    /// <summary>Asks the board and follows the answer: FragmentResponse grows one character a stop,
    /// each letter with the planchette on it, until it is cleared. Returns what it held last.</summary>
    static string Preguntar(string pregunta)
    {
        // The short waits let the typed text and then the click take effect; the background music
        // must stop while an answer is under way and play again once it is cleared.
        Ordenes("type Preguntas " + pregunta, "wait 0.05", "click Invocar", "wait 0.05");
        Assert.False(De<AudioSource>("Background").isPlaying);
        Text etiqueta = De<Text>("FragmentResponse");
        Transform planchette = De<Transform>("Planchette");
        string escrito = "";
        Assert.True(Hasta(() =>
        {
            // An unchanged or empty label ends the wait only when the text has been cleared after
            // something was written; an empty label before the first letter keeps waiting.
            if (etiqueta.text == escrito || etiqueta.text == "") return etiqueta.text == "" && escrito != "";
            // The new part is the suffix after what was already seen, and it must be one character
            // or a whole Yes, No or Si, which arrive in a single step.
            string nuevo = etiqueta.text.Substring(escrito.Length);
            Assert.StartsWith(escrito, etiqueta.text);
            Assert.True(nuevo.Length == 1 || new[] { "Yes", "No", "Si" }.Contains(nuevo));
            if (nuevo != " ")
                Assert.Equal(GameObject.Find(nuevo.ToUpper()).transform.position, planchette.position);
            escrito = etiqueta.text;
            return false;
        }, 120));
        Assert.True(De<AudioSource>("Background").isPlaying);
        Assert.True(De<Button>("Invocar").interactable);
        Assert.False(De<Respuestas>("Canvas").badQuery);
        return escrito;
    }

    static string[] Leer(string fichero) => File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", fichero + ".txt"));

    [Theory]
    [InlineData("Inglés", "TextosIngles/Questions", "TextosIngles/Answer", "")]
    [InlineData("Castellano", "TextosCastellano/Preguntas", "TextosCastellano/Respuestas", "¿")]
    public void ElTableroDeletreaLaRespuestaACadaPreguntaDelFichero(string idioma, string preguntas, string respuestas, string apertura)
    {
        Cargar("3DSimpleMode", idioma);
        Ordenes("wait 0.1");
        Assert.False(De<Button>("Invocar").interactable);

        // Answers belong to a question when their first characters match; the text from index 2 is
        // recased, so a line "3 HELLO THERE" gives "Hello there" for a question line that starts
        // with '3'.
        Func<string, string[]> respuestasA = pregunta => Leer(respuestas).Where(r => r[0] == pregunta[0])
            .Select(r => r.Substring(2, 1).ToUpper() + r.Substring(3).ToLower()).ToArray();
        foreach (string pregunta in Leer(preguntas))
        {
            HashSet<string> oidas = new HashSet<string>();
            // Each question is asked up to 20 times, or until three different answers are heard,
            // and the answers heard must equal its full set; the Spanish run types the opening "¿"
            // before the text.
            for (int i = 0; i < 20 && oidas.Count < 3; i++)
                oidas.Add(Preguntar(apertura + pregunta.Substring(2)));
            Assert.Equal(respuestasA(pregunta).OrderBy(r => r), oidas.OrderBy(r => r));
        }

        // A question missing from the file must set badQuery and spell nothing, with the music
        // still playing a second later; after that, a valid question must be answered again, and
        // Preguntar checks that badQuery is cleared.
        Ordenes("type Preguntas Who are you?", "wait 0.05", "click Invocar", "wait 0.1");
        Assert.True(De<Respuestas>("Canvas").badQuery);
        Assert.Equal("", De<Text>("FragmentResponse").text);
        Assert.True(De<AudioSource>("Background").isPlaying);
        Ordenes("wait 1");
        Assert.True(De<AudioSource>("Background").isPlaying);
        string primera = Leer(preguntas)[0];
        Assert.Contains(Preguntar(apertura + primera.Substring(2)), respuestasA(primera));
    }

    [Fact]
    public void InvocarMientrasRespondeNoCortaNiRepiteLaRespuesta()
    {
        Cargar("3DSimpleMode");
        // Invocar is clicked a second time 3 seconds into the answer; the text must keep growing
        // from what it had, and no new answer may start once lanzarRespuesta falls.
        Ordenes("type Preguntas Is anyone here?", "wait 0.05", "click Invocar", "wait 3", "click Invocar");
        Text etiqueta = De<Text>("FragmentResponse");
        string escrito = etiqueta.text;
        Assert.True(Hasta(() =>
        {
            if (!De<Respuestas>("Canvas").lanzarRespuesta) return true;
            Assert.StartsWith(escrito, etiqueta.text);
            escrito = etiqueta.text;
            return false;
        }, 120));
        Ordenes("wait 1");
        Assert.False(De<Respuestas>("Canvas").lanzarRespuesta);
        Assert.True(De<AudioSource>("Background").isPlaying);
    }

    [Fact]
    public void ElMenuRapidoApareceSeVaYVuelveAlMenu()
    {
        Cargar("3DSimpleMode");
        // Cargar resets the static fields, so the scene is set here as if the board had been
        // reached from the menu; BackMenu must later load "#1" and record it.
        VariablesGlobales.escena = "3DSimpleMode";
        Ordenes("click MenuRapido", "wait 2");
        Assert.Equal(0f, De<Transform>("BackMenu").localPosition.x);
        Assert.Equal(0f, De<Transform>("Opciones").localPosition.x);
        Assert.False(De<Button>("MenuRapido").interactable);
        Ordenes("click Opciones", "wait 0.1");
        Assert.Equal("Language", De<Text>("Idioma Label").text);
        Ordenes("toggle IdiomaCastellano");
        Assert.Equal("Invocar vacio ES", De<Image>("Invocar").sprite.name);
        Ordenes("toggle IdiomaIngles");
        Assert.Equal("Invocar vacio EN", De<Image>("Invocar").sprite.name);
        // The quick menu stays at x 0 for at least 5 seconds after opening, must be back at -145
        // within 4 more, and only then is MenuRapido clickable again.
        Ordenes("wait 3");
        Assert.Equal(0f, De<Transform>("BackMenu").localPosition.x);
        Assert.True(Hasta(() => De<Transform>("BackMenu").localPosition.x == -145f, 4));
        Assert.Equal(-145f, De<Transform>("Opciones").localPosition.x);
        Assert.True(De<Button>("MenuRapido").interactable);
        Ordenes("click BackMenu", "wait 0.1");
        Assert.Equal("#1", Engine.scene);
        Assert.Equal("#1", VariablesGlobales.escena);
    }

    [Fact]
    public void LasIndicacionesSeMuestranUnaVez()
    {
        Cargar("3DSimpleMode");
        Ordenes("wait 0.1");
        Image sugerencia = De<Image>("Sugerencia");
        Image indicacion = De<Image>("Indicacion");
        Assert.Equal(1f, sugerencia.color.a);
        Assert.Equal(0f, indicacion.color.a);
        Ordenes("click Sugerencia", "wait 0.5");
        Assert.True(sugerencia.color.a <= 0f);
        Ordenes("wait 0.5");
        Assert.Equal(1f, indicacion.color.a);
        Ordenes("wait 9");
        Assert.Equal(1f, indicacion.color.a);
        Assert.True(Hasta(() => VariablesGlobales.noIndicacionesTabla_1, 2));
        Assert.Equal(0f, indicacion.color.a);
        Assert.False(sugerencia.enabled);

        // Reloading without Cargar keeps static fields, so noIndicacionesTabla_1 stays set, and
        // neither hint may show at all during the next 12 seconds.
        SceneManager.LoadScene("3DSimpleMode");
        Ordenes("wait 0.1");
        Image[] imagenes = { De<Image>("Sugerencia"), De<Image>("Indicacion") };
        Assert.False(Hasta(() => imagenes.Any(i => i.color.a > 0f), 12));
    }

    [Fact]
    public void LaCamaraMuestraElTableroARYResponde()
    {
        Cargar("ARMode");
        Ordenes("wait 0.1");
        Func<bool> visible = () => De<MeshRenderer>("Tablero").enabled && De<Collider>("Tablero").enabled && De<MeshRenderer>("Planchette").enabled;
        Image indicador = De<Image>("Indicador");
        Assert.False(De<MeshRenderer>("Tablero").enabled || De<Collider>("Tablero").enabled);
        // The track command reports the target's status; a found target must show the board, its
        // collider and the planchette, and a lost one must hide all three.
        Ordenes("track ImageTarget found");
        Assert.True(visible());
        Assert.False(indicador.enabled);
        Ordenes("track ImageTarget lost");
        Assert.False(De<MeshRenderer>("Tablero").enabled || De<Collider>("Tablero").enabled || De<MeshRenderer>("Planchette").enabled);

        // After the hint is dismissed and 12 seconds pass, the next detection must bring up the
        // English indicator; once it is clicked away, a question must still get a non-empty
        // answer.
        Ordenes("click Sugerencia", "wait 12", "track ImageTarget found");
        Assert.True(visible());
        Assert.True(indicador.enabled);
        Assert.Equal("Indicador EN", indicador.sprite.name);
        Ordenes("click Indicador");
        Assert.False(indicador.enabled);
        Assert.NotEqual("", Preguntar("Is anyone here?"));
    }
}
