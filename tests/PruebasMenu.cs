/*
 * Drives the main menu scene "#1" with player commands and checks its idle animations, its two
 * sets of buttons, the mode buttons, the options window, the ad button and the background music.
 * Each test starts a fresh run with Cargar, or with AbrirMenu, which also clicks Laculo and waits
 * 3 seconds. It then sends commands through Ordenes and samples the scene frame by frame with
 * Hasta. Objects are found again by name through De at each check, so a renamed object makes the
 * lookup fail.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Juego;

public class PruebasMenu
{
    /// <summary>
    /// Buttons that Laculo's click brings in; partida holds the buttons that replace them after
    /// Play, and clicking MainMenu swaps the two sets back.
    /// </summary>
    static readonly string[] menu = { "Play", "Options", "Modo Historia" };
    static readonly string[] partida = { "Table3D", "ARMode", "MainMenu" };

    [Fact]
    public void ElMenuEnReposoSeAnima()
    {
        Cargar("#1");
        Image laculo = De<Image>("Laculo");
        RawImage cadena = De<RawImage>("CadenaDch");
        HashSet<string> pinchos = new HashSet<string>();
        bool suena = false;
        // The condition always returns false, so Hasta runs the full 5 seconds (300 frames at 60
        // per second) and gathers every Laculo sprite name and any frame in which AudioMenu sounds
        // the Pinchos clip.
        Hasta(() =>
        {
            pinchos.Add(laculo.sprite?.name);
            suena |= De<AudioSource>("AudioMenu").sounding?.name == "Pinchos";
            return false;
        }, 5);
        // More than five distinct sprite names means Laculo's picture keeps changing while the
        // menu is idle.
        Assert.True(pinchos.Count > 5 && suena);
        // The right chain's texture offset must have scrolled past -0.1 from its starting rect at
        // 0.
        Assert.True(cadena.uvRect.x < -0.1f);
        // The resting menu must hold exactly twelve instantiated copies, the objects whose names
        // end in "(Clone)".
        Assert.Equal(12, Engine.sceneObjects.Count(o => o.name.EndsWith("(Clone)")));

        Ordenes("click Triske");
        Image triske = De<Image>("Triske");
        HashSet<string> triskel = new HashSet<string>();
        // Add && false is always false, so every frame of the 1.5 seconds is sampled, and the spin
        // must show six distinct non-null sprites.
        Hasta(() => triskel.Add(triske.sprite?.name) && false, 1.5f);
        Assert.Equal(6, triskel.Count(n => n != null));

        Image mensaje = De<Image>("Mensaje");
        HashSet<string> mensajes = new HashSet<string>();
        // Twelve rounds: wait up to 6 seconds for a message, note its sprite, click it, and after
        // 0.5 seconds it must be part way through a fade (alpha between 0.1 and 0.9) and gone
        // within one more second.
        for (int i = 0; i < 12; i++)
        {
            Assert.True(Hasta(() => mensaje.enabled, 6));
            mensajes.Add(mensaje.sprite.name);
            Ordenes("click Mensaje", "wait 0.5");
            Assert.InRange(mensaje.color.a, 0.1f, 0.9f);
            Assert.True(Hasta(() => !mensaje.enabled, 1));
        }
        // Cargar defaults to English, so every message sprite must be an English one and the first
        // English message must be among those seen.
        Assert.Contains("Mensaje EN 1", mensajes);
        Assert.All(mensajes, m => Assert.StartsWith("Mensaje EN", m));

        // The title already carries the English sprite but stays hidden and fully transparent
        // while the menu is idle.
        Image titulo = De<Image>("Title");
        Assert.Equal("Titulo EN", titulo.sprite.name);
        Assert.False(titulo.enabled);
        Assert.True(titulo.color.a <= 0f);
    }

    [Fact]
    public void LaculoAbreElMenuYLoCierra16SegundosDespues()
    {
        AbrirMenu();
        Ordenes("wait 1");
        // Buttons sit at exactly x 16 one second after they arrive and still do 10 seconds later.
        Assert.All(menu, n => Assert.Equal(16f, De<Transform>(n).localPosition.x));
        Ordenes("wait 10");
        Assert.All(menu, n => Assert.Equal(16f, De<Transform>(n).localPosition.x));
        // The comparison is exact, so the slide out must end exactly on -1080; the buttons have 12
        // more seconds to get there.
        Assert.True(Hasta(() => menu.All(n => De<Transform>(n).localPosition.x == -1080f), 12));
    }

    [Fact]
    public void PlayCambiaLosBotonesYMainMenuLosDevuelve()
    {
        AbrirMenu();
        Ordenes("click Play", "wait 1.5");
        // 1.5 seconds after Play, Options must be part way along its slide (x between -101 and 15)
        // while Play's height is already exactly 13.
        Assert.InRange(De<RectTransform>("Options").anchoredPosition.x, -101f, 15f);
        Assert.Equal(13f, De<RectTransform>("Play").anchoredPosition.y);
        Ordenes("wait 0.5");
        // By 2 seconds the swap is complete: each partida button is shown and clickable and each
        // menu button is hidden and inert.
        Assert.All(partida, n => Assert.True(De<Image>(n).enabled && De<Button>(n).interactable));
        Assert.All(menu, n => Assert.False(De<Image>(n).enabled || De<Button>(n).interactable));
        Ordenes("click MainMenu", "wait 3");
        Assert.All(menu, n => Assert.True(De<Image>(n).enabled && De<Button>(n).interactable));
        Assert.All(partida, n => Assert.False(De<Image>(n).enabled || De<Button>(n).interactable));
    }

    [Theory]
    [InlineData("Table3D", "3DSimpleMode", "Voz tablero EN")]
    [InlineData("ARMode", "ARMode", "Voz AR EN")]
    public void ElBotonDeModoHablaFrenaLasCadenasYCargaElTablero(string boton, string escena, string voz)
    {
        AbrirMenu();
        Ordenes("click Play", "wait 2", "click " + boton, "wait 0.5");
        // Half a second after the click, the mode button's own AudioSource must be sounding the
        // English voice clip for that mode.
        Assert.Equal(voz, De<AudioSource>(boton).sounding.name);
        // Both chains' static speed fields must have dropped below 0.04 by then.
        Assert.True(MoverCadenaDch.speed < 0.04f && MoverCadenaIzq.speed < 0.04f);
        // The new scene has up to 4 seconds to load, and VariablesGlobales.escena must name it;
        // Table3D leads to 3DSimpleMode.
        Assert.True(Hasta(() => Engine.scene == escena, 4));
        Assert.Equal(escena, VariablesGlobales.escena);
    }

    [Fact]
    public void ElModoHistoriaNoDisponibleCuentaDesde10YSeVa()
    {
        AbrirMenu();
        // Modo Historia is clicked one second after the menu arrives, and the notice is checked
        // 0.1 seconds later.
        Ordenes("wait 1", "click Modo Historia", "wait 0.1");
        Image aviso = De<Image>("NoDisponible");
        Text cuenta = De<Text>("Descuento");
        Assert.True(aviso.enabled);
        // The countdown text steps once a second: "10" at the start and "5" five seconds later,
        // with the notice fully opaque until it ends.
        Assert.Equal("10", cuenta.text);
        Ordenes("wait 5");
        Assert.Equal("5", cuenta.text);
        Assert.Equal(1f, aviso.color.a);
        Ordenes("wait 5.1");
        // About 10 seconds in, the notice fades out (alpha strictly between 0 and 1) and must be
        // disabled within one more second, with the countdown text left fully transparent.
        Assert.InRange(aviso.color.a, 0.01f, 0.99f);
        Assert.True(Hasta(() => !aviso.enabled, 1));
        Assert.Equal(0f, cuenta.color.a);
    }

    [Fact]
    public void LasOpcionesCambianIdiomaSonidoYVolumen()
    {
        AbrirMenu();
        Ordenes("click Options", "wait 0.1");
        AudioSource musica = De<AudioSource>("Sonidos");
        // The background volume slider starts at 0.04 and the music source must follow it, within
        // 0.02, both at the start and after it is slid to 0.5.
        Assert.Equal(0.04f, De<Slider>("VolumenBackground").value);
        Assert.Equal(0.04f, musica.volume, 0.02f);
        Ordenes("slide VolumenBackground 0.5", "wait 0.1");
        Assert.Equal(0.5f, musica.volume, 0.02f);

        string[] etiquetas = { "LabelSonidos", "Idioma Label", "Opciones Label", "TextVolver" };
        // Each language toggle must switch the menu button sprites from " EN" to " ES" and back,
        // and must retranslate the four option labels.
        Ordenes("toggle IdiomaCastellano", "wait 0.1");
        Assert.Equal("Castellano", VariablesGlobales.idioma);
        Assert.All(menu, n => Assert.Equal(n + " ES", De<Image>(n).sprite.name));
        Assert.Equal(new[] { "Sonidos", "Idioma", "Opciones", "Volver" }, etiquetas.Select(n => De<Text>(n).text));
        Ordenes("toggle IdiomaIngles", "wait 0.1");
        Assert.All(menu, n => Assert.Equal(n + " EN", De<Image>(n).sprite.name));
        Assert.Equal(new[] { "Sounds", "Language", "Options", "Back" }, etiquetas.Select(n => De<Text>(n).text));

        // The other sources are collected before Sonido is toggled, so sources created later are
        // not checked.
        AudioSource[] efectos = Object.FindObjectsOfType<AudioSource>().Where(a => a != musica).ToArray();
        Ordenes("toggle Sonido", "wait 2");
        Assert.All(efectos, a => Assert.Equal(0f, a.volume));
        // Hasta returns false only after the full 6 seconds pass without AudioMenu playing, so the
        // idle menu sound must stay silent for that whole time.
        Assert.False(Hasta(() => De<AudioSource>("AudioMenu").isPlaying, 6));
        Ordenes("toggle Sonido", "wait 2");
        Assert.All(efectos, a => Assert.True(a.volume > 0.5f));

        Ordenes("click Volver", "wait 0.1");
        // Volver must remove the options window from the scene, so Find returns null, and must
        // clear the opciones flag.
        Assert.Null(GameObject.Find("VentanaOpciones"));
        Assert.False(VariablesGlobales.opciones);
    }

    [Fact]
    public void WASMuestraUnAnuncio()
    {
        Cargar("#1");
        StringWriter salida = new StringWriter();
        TextWriter consola = System.Console.Out;
        System.Console.SetOut(salida);
        try { Ordenes("click WAS"); }
        finally { System.Console.SetOut(consola); }
        Assert.Contains("an ad was shown", salida.ToString());
    }

    [Fact]
    public void LaMusicaDeFondoSuenaEnBucleYCambiaAlVolver()
    {
        Cargar("#1");
        Ordenes("wait 0.1");
        AudioSource fuente = De<AudioSource>("Sonidos");
        Sounds sonidos = De<Sounds>("Sonidos");
        // The music source must loop and play one of the clips held by Sounds.
        Assert.True(fuente.isPlaying && fuente.loop);
        Assert.Contains(fuente.clip, sonidos.clips);
        HashSet<AudioClip> oidas = new HashSet<AudioClip>();
        // Each Stopping must silence the source, and each Playing must start a clip from
        // sonidos.clips; Cargar seeds Random with 7, so the clips chosen repeat from run to run,
        // and more than one distinct clip must turn up in ten tries.
        for (int i = 0; i < 10; i++)
        {
            sonidos.Stopping();
            Assert.False(fuente.isPlaying);
            sonidos.Playing();
            oidas.Add(fuente.sounding);
        }
        Assert.True(oidas.Count > 1 && oidas.All(c => sonidos.clips.Contains(c)));
        Ordenes("wait 100");
        Assert.True(fuente.isPlaying);
    }
}
