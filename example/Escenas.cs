/*
 * La lista de escenas del juego, en el orden de la build, con los objetos que crearía cada fichero
 * de escena: componentes, campos públicos y a qué función llama cada botón. El arte y el sonido
 * son marcadores con nombre.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

/// <summary>
/// Builds each scene by hand, as if its scene file had been loaded. Each builder creates
/// GameObjects, adds components, fills their public fields with placeholder sprites, textures and
/// clips that carry only a name, and records in clics what a click on each object runs. The
/// builders run while Engine.LoadNow has loading set, so Awake on the added components waits until
/// the whole scene exists.
/// </summary>
public static class Escenas
{
    /// <summary>Lo que hace cada objeto al pulsarlo, como las listas onClick de la escena.</summary>
    public static readonly Dictionary<GameObject, Action> clics = new Dictionary<GameObject, Action>();

    /// <summary>
    /// The position of each entry is its build index, so Application.LoadLevel(n) picks Lista[n],
    /// while a load by name goes through Engine.IndexOf, which takes the first entry with that
    /// name. Program starts at entry 0. The menu scene is named "#1". Both board scenes share
    /// Tablero and differ only in the ar flag.
    /// </summary>
    public static readonly List<(string name, Action build)> Lista = new List<(string, Action)>
    {
        ("Advertencia", Advertencia),
        ("Dorrevio", Dorrevio),
        ("Intro", Intro),
        ("#1", Menu),
        ("3DSimpleMode", () => Tablero(false)),
        ("ARMode", () => Tablero(true)),
    };

    static void Advertencia()
    {
        // FadeOFFWarning draws and fades the picture, and FadeOutWarning goes on the same object,
        // matching the Intro's FadeOFF and FadeOut pair, where FadeOFF finds its partner by
        // GetComponent on its own object.
        GameObject aviso = Objeto("Advertencia");
        FadeOFFWarning fade = aviso.AddComponent<FadeOFFWarning>();
        fade.pic = new Texture2D { name = "Advertencia" };
        fade.speed = 0.5f;
        aviso.AddComponent<FadeOutWarning>();
    }

    static void Dorrevio()
    {
        GameObject logo = Objeto("Dorrevio");
        FadeOFFDorrevio fade = logo.AddComponent<FadeOFFDorrevio>();
        fade.pic = new Texture2D { name = "Dorrevio" };
        fade.speed = 0.5f;
        logo.AddComponent<FadeOutBlai>();
    }

    static void Intro()
    {
        // The order of these names fixes the indexes IntroScript sees in _object. Index 9,
        // "Saltar", is the only image given a Button and a click handler. All ten are root
        // objects.
        string[] nombres = { "Fondo", "Marco", "A", "Story", "Of", "Wonder", "And", "Sadism", "Present", "Saltar" };
        Image[] imagenes = nombres.Select(n => Imagen(n, null)).ToArray();
        imagenes[9].gameObject.AddComponent<Button>();

        GameObject intro = Objeto("Intro");
        intro.AddComponent<AudioSource>();
        IntroScript script = intro.AddComponent<IntroScript>();
        script.clip = Clip("Intro", 60f);
        script.skip = Sprites("Saltar EN", "Saltar ES");
        script._object = imagenes;
        clics[imagenes[9].gameObject] = script.Saltar;

        GameObject fundido = Objeto("Fundido");
        FadeOFF fade = fundido.AddComponent<FadeOFF>();
        fade.pic = new Texture2D { name = "Fundido" };
        fade.speed = 0.5f;
        // FadeOFF runs alpha down at speed 0.5 per second of OnGUI time, so 1 to 0 takes about 2
        // seconds. It then counts timeWait down only while turn is true. After those 55 seconds it
        // calls FadeOut.Fade.
        fade.timeWait = 55f;
        fundido.AddComponent<FadeOut>();
    }

    static void Menu()
    {
        TileoFondo fondo = Objeto("Fondo").AddComponent<TileoFondo>();
        fondo.objetos = new[] { Baldosa("Baldosa"), Baldosa("Baldosa rota") };
        fondo.largura = 4;
        fondo.altura = 3;
        // These are 12 entries, which is largura × altura (4 × 3). Each is 0 or 1, the two indexes
        // into objetos ("Baldosa" and "Baldosa rota").
        fondo.construccion = new[] { 0, 1, 0, 0, 0, 1, 1, 0, 0, 0, 1, 0 };
        Objeto("CadenaDch").AddComponent<RawImage>().gameObject.AddComponent<MoverCadenaDch>();
        Objeto("CadenaIzq").AddComponent<RawImage>().gameObject.AddComponent<MoverCadenaIzq>();
        Imagen("Title", null).gameObject.AddComponent<Title>().imgs = Sprites("Titulo ES", "Titulo EN");

        Laculo laculo = Imagen("Laculo", null).gameObject.AddComponent<Laculo>();
        // Range(1, 6) gives the names "Pinchos 1" to "Pinchos 6". Triskel below works the same
        // way.
        laculo.dibujoPinchos = Sprites(Enumerable.Range(1, 6).Select(i => "Pinchos " + i).ToArray());
        clics[laculo.gameObject] = laculo.AccesoPinchos;
        Triske triske = Imagen("Triske", null).gameObject.AddComponent<Triske>();
        triske.dibuTrisky = Sprites(Enumerable.Range(1, 6).Select(i => "Triskel " + i).ToArray());
        clics[triske.gameObject] = triske.AccesoTriskel;

        GameObject audioMenu = Objeto("AudioMenu");
        audioMenu.AddComponent<AudioSource>();
        // Index 0 is the 1-second "Pinchos fuera" and index 1 is the 2-second "Pinchos".
        audioMenu.AddComponent<AudioMenu>().clip = new[] { Clip("Pinchos fuera", 1f), Clip("Pinchos", 2f) };
        Musica("Sonidos");

        Objeto("Botones").AddComponent<MovimientoBotones>();
        GameObject jugar = Boton("Play");
        jugar.AddComponent<AudioSource>();
        jugar.AddComponent<SonidoPulsar>().clip = Clip("Pulsar", 0.5f);
        // clics holds one action per object, so assigning again for the same object would replace
        // this one.
        clics[jugar] = jugar.AddComponent<SesionIniciada3D>().NuevaSesion;
        GameObject opciones = Boton("Options");
        clics[opciones] = opciones.AddComponent<MostrarOpciones>().MostrarVentana;
        // No handler is set here, because it needs ModoNoDisponible, which is only created further
        // down.
        GameObject historia = Boton("Modo Historia");
        GameObject anuncio = Boton("WAS");
        clics[anuncio] = anuncio.AddComponent<AnuncioSimple>().ShowAd;
        GameObject tablero = Boton("Table3D");
        tablero.AddComponent<AudioSource>();
        tablero.AddComponent<SesionIniciada3D>();
        EscuchasRaton3D escuchas3D = tablero.AddComponent<EscuchasRaton3D>();
        // The voice clips are Spanish at index 0 and English at index 1, as in the AR button
        // below.
        escuchas3D.clips = new[] { Clip("Voz tablero ES", 3f), Clip("Voz tablero EN", 3f) };
        clics[tablero] = escuchas3D.AlPulsar3D;
        GameObject ar = Boton("ARMode");
        ar.AddComponent<AudioSource>();
        ar.AddComponent<SesionIniciadaAR>();
        EscuchasRatonAR escuchasAR = ar.AddComponent<EscuchasRatonAR>();
        escuchasAR.clips = new[] { Clip("Voz AR ES", 3f), Clip("Voz AR EN", 3f) };
        clics[ar] = escuchasAR.AlPulsarAR;
        GameObject volver = Boton("MainMenu");
        clics[volver] = volver.AddComponent<EscuchasRatonVolver>().VolverAMenu;

        Mensaje mensaje = Imagen("MensajeFondo", null).gameObject.AddComponent<Mensaje>();
        mensaje.mensajesSpanish = Sprites(Enumerable.Range(1, 8).Select(i => "Mensaje ES " + i).ToArray());
        mensaje.mensajesEnglish = Sprites(Enumerable.Range(1, 8).Select(i => "Mensaje EN " + i).ToArray());
        // The clickable "Mensaje" image is a child of MensajeFondo, and a click on it runs
        // Desaparecer on the parent's Mensaje. The child is active only while its parent is, so
        // GameObject.Find stops finding it once MensajeFondo is deactivated.
        clics[Imagen("Mensaje", mensaje.transform).gameObject] = mensaje.Desaparecer;

        Image noDisponible = Imagen("NoDisponible", null);
        // The Image starts disabled, so it draws nothing and Jugador reports a click on it as
        // hidden until something enables it.
        noDisponible.enabled = false;
        Objeto("Descuento").AddComponent<Text>();
        ModoNoDisponible modo = noDisponible.gameObject.AddComponent<ModoNoDisponible>();
        modo.sp = Sprites("No disponible ES", "No disponible EN");
        clics[historia] = modo.ModoNoAccesible;

        GameObject idioma = Objeto("Idioma");
        // Idiomas() returns 18 sprites. Take(14) keeps the seven menu buttons in Spanish (0–6) and
        // English (7–13) and drops the four Invocar sprites. The options window's Idiomas
        // component gets all 18.
        idioma.AddComponent<IdiomaInicial>().imgs = Idiomas().Take(14).ToArray();
        CambioBotones cambio = idioma.AddComponent<CambioBotones>();
        cambio.s3d = Sprites("Table3D pulsado ES", "Table3D pulsado EN");
        cambio.sar = Sprites("ARMode resaltado ES", "ARMode resaltado EN");
        cambio.smain = Sprites("MainMenu resaltado ES", "MainMenu resaltado EN");
        VentanaOpciones();
    }

    /// <summary>
    /// With ar, every board piece is a child of an ImageTarget, so its localPosition is relative to
    /// the target (z = 10). Without ar, objetivo stays null and the pieces are root objects at the
    /// same coordinates.
    /// </summary>
    static void Tablero(bool ar)
    {
        GameObject canvas = Objeto("Canvas");
        canvas.AddComponent<Preguntas>();
        canvas.AddComponent<Respuestas>();
        Objeto("Preguntas").AddComponent<InputField>();
        GameObject invocar = Boton("Invocar");
        Objeto("Text", invocar.transform).AddComponent<Text>();
        CambiarBotonInvocar boton = invocar.AddComponent<CambiarBotonInvocar>();
        // Three states, normal, pressed and inactive, each with Spanish then English, which gives
        // indexes 0 to 5.
        boton.spt = Sprites("Invocar ES", "Invocar EN", "Invocar pulsado ES", "Invocar pulsado EN", "Invocar inactivo ES", "Invocar inactivo EN");
        clics[invocar] = boton.Invocacion;
        Objeto("FragmentResponse").AddComponent<Text>();
        Musica("Background");

        AparecerMenuRapido menuRapido = Boton("MenuRapido").AddComponent<AparecerMenuRapido>();
        clics[menuRapido.gameObject] = menuRapido.Aparecer;
        // BackMenu has no component of its own: its click runs Menu on the AparecerMenuRapido that
        // sits on the MenuRapido button.
        clics[Boton("BackMenu")] = menuRapido.Menu;
        GameObject opciones = Boton("Opciones");
        clics[opciones] = opciones.AddComponent<MostrarOpciones>().MostrarVentana;
        // All three Spanish sprites come first (0–2), then the English ones (3–5).
        Objeto("Idioma").AddComponent<IdiomaGeneral>().imgs =
            Sprites("Invocar ES", "BackMenu ES", "Opciones ES", "Invocar EN", "BackMenu EN", "Opciones EN");
        Sugerencia sugerencia = Imagen("Sugerencia", null).gameObject.AddComponent<Sugerencia>();
        sugerencia.imgs = Sprites("Sugerencia ES", "Sugerencia EN");
        clics[sugerencia.gameObject] = sugerencia.Cerrar;
        Imagen("Indicacion", null).gameObject.AddComponent<Indicacion>().imgs = Sprites("Indicacion ES", "Indicacion EN");

        Transform objetivo = null;
        if (ar)
        {
            GameObject target = Objeto("ImageTarget");
            // Jugador's "track ImageTarget found" finds this object by name and reports TRACKED
            // through this behaviour.
            target.AddComponent<ImageTargetBehaviour>().TrackableName = "Tablero";
            target.AddComponent<DefaultTrackableEventHandler>();
            target.transform.localPosition = new Vector3(0f, 0f, 10f);
            objetivo = target.transform;
        }
        GameObject tabla = Objeto("Tablero", objetivo);
        tabla.AddComponent<MeshRenderer>();
        tabla.AddComponent<Collider>();
        tabla.AddComponent<TexturasIdioma>().img = new[] { new Texture2D { name = "Tablero ES" }, new Texture2D { name = "Tablero EN" } };
        GameObject planchette = Objeto("Planchette", objetivo, 0f, -2f);
        planchette.AddComponent<MeshRenderer>();
        planchette.AddComponent<MoverPlanchette>();
        // Rows sit at y = 1, 0 and −1 and are centred on x = 0. The 13-letter row spans −6 to 6
        // and the 14-letter row spans −6.5 to 6.5.
        Fila("ABCDEFGHIJKLM", 1f, objetivo);
        Fila("NÑOPQRSTUVWXYZ", 0f, objetivo);
        Fila("1234567890", -1f, objetivo);
        // The question marks sit at the ends of the planchette's row (y = −2), and YES, SI and NO
        // sit above the letters at y = 2.
        Objeto("¿", objetivo, -6f, -2f);
        Objeto("?", objetivo, 6f, -2f);
        Objeto("YES", objetivo, -5f, 2f);
        Objeto("SI", objetivo, 0f, 2f);
        Objeto("NO", objetivo, 5f, 2f);

        if (ar)
        {
            // This must run after every board piece is created, because it reaches only objects
            // already under the target. Passing true includes inactive children. Until something
            // turns them back on, the board's renderers and colliders draw nothing and take no
            // hits.
            foreach (Renderer r in objetivo.GetComponentsInChildren<Renderer>(true)) r.enabled = false;
            foreach (Collider c in objetivo.GetComponentsInChildren<Collider>(true)) c.enabled = false;
            Image indicador = Imagen("Indicador", null);
            indicador.enabled = false;
            indicador.gameObject.AddComponent<Indicador>().imgs = Sprites("Indicador ES", "Indicador EN");
            // GetComponent returns the Indicador added on the line above, since the object has
            // only that one.
            clics[indicador.gameObject] = indicador.GetComponent<Indicador>().IndicarOFF;
            GameObject camara = Objeto("ARCamera");
            camara.AddComponent<DigitalEyewearBehaviour>();
            camara.AddComponent<DeviceTrackerBehaviour>();
            camara.AddComponent<BackgroundPlaneBehaviour>();
            camara.AddComponent<HideExcessAreaBehaviour>();
        }
        VentanaOpciones();
    }

    /// <summary>La ventana de opciones, que esconde su VentanaOpciones al despertar.</summary>
    static void VentanaOpciones()
    {
        // Both Menu and Tablero call this builder last. The window is a root object, and the
        // labels, language panel, sound toggle, volume slider and Volver button are its children,
        // so deactivating it hides them all from GameObject.Find and from the scene dump.
        GameObject ventana = Objeto("VentanaOpciones");
        ventana.AddComponent<VentanaOpciones>();
        Transform padre = ventana.transform;
        foreach (string etiqueta in new[] { "Opciones Label", "LabelSonidos", "Idioma Label" })
            Objeto(etiqueta, padre).AddComponent<Text>();
        GameObject panel = Objeto("Idiomas", padre);
        Idiomas idiomas = panel.AddComponent<Idiomas>();
        // In the type argument above, Idiomas is the component; here Idiomas() is the method
        // below, which returns all 18 sprites.
        idiomas.imgs = Idiomas();
        // These are Toggles, so Jugador's "toggle" command flips isOn before running the handler,
        // while "click" leaves isOn as it is.
        clics[Objeto("IdiomaCastellano", panel.transform).AddComponent<Toggle>().gameObject] = idiomas.CambioIdiomaCastellano;
        clics[Objeto("IdiomaIngles", panel.transform).AddComponent<Toggle>().gameObject] = idiomas.CambiarIdiomaIngles;
        GameObject sonido = Objeto("Sonido", padre);
        // Sound starts on and background volume starts at full (1).
        sonido.AddComponent<Toggle>().isOn = true;
        clics[sonido] = sonido.AddComponent<ControlSonidos>().ControlarSonidos;
        Objeto("VolumenBackground", padre).AddComponent<Slider>().value = 1f;
        GameObject volver = Boton("Volver", padre);
        Objeto("TextVolver", volver.transform).AddComponent<Text>();
        clics[volver] = volver.AddComponent<Volver>().Menu;
    }

    /// <summary>Los sprites de Idiomas: el menú en castellano (0 a 6) y en inglés (7 a 13), y el botón Invocar (14 a 17).</summary>
    static Sprite[] Idiomas()
    {
        // Each Select keeps this order, so for example "WAS ES" lands at index 3 and "WAS EN" at
        // index 10.
        string[] botones = { "Play", "Options", "Modo Historia", "WAS", "Table3D", "ARMode", "MainMenu" };
        return Sprites(botones.Select(b => b + " ES").Concat(botones.Select(b => b + " EN"))
            .Concat(new[] { "Invocar vacio ES", "Invocar vacio EN", "Invocar ES", "Invocar EN" }).ToArray());
    }

    static void Musica(string nombre)
    {
        GameObject musica = Objeto(nombre);
        musica.AddComponent<AudioSource>();
        // Eight 90-second clips, "Musica 1" to "Musica 8". The menu names this object "Sonidos"
        // and the board names it "Background". Preguntas reaches it through
        // FindObjectOfType<Sounds>.
        musica.AddComponent<Sounds>().clips = Enumerable.Range(1, 8).Select(i => Clip("Musica " + i, 90f)).ToArray();
    }

    static void Fila(string letras, float y, Transform padre)
    {
        // x = i − (n − 1) / 2 centres the row. The 2f keeps the division in floats: for the 10
        // digits it gives 4.5, so x runs from −4.5 to 4.5, whereas integer division would give 4
        // and shift the row to −4 to 5.
        for (int i = 0; i < letras.Length; i++)
            Objeto(letras[i].ToString(), padre, i - (letras.Length - 1) / 2f, y);
    }

    static GameObject Baldosa(string nombre)
    {
        // Engine.Prefab makes an object outside Engine.objects, so it is never found, woken,
        // updated or drawn until Instantiate clones it into the scene.
        GameObject baldosa = Engine.Prefab(nombre);
        baldosa.AddComponent<Image>().sprite = new Sprite { name = nombre };
        return baldosa;
    }

    static GameObject Objeto(string nombre, Transform padre = null, float x = 0f, float y = 0f)
    {
        GameObject objeto = new GameObject(nombre);
        // The parent is set before localPosition so that x and y are relative to the parent. A
        // null parent leaves the object at the root.
        objeto.transform.parent = padre;
        objeto.transform.localPosition = new Vector3(x, y, 0f);
        return objeto;
    }

    static Image Imagen(string nombre, Transform padre)
    {
        return Objeto(nombre, padre).AddComponent<Image>();
    }

    static GameObject Boton(string nombre, Transform padre = null)
    {
        // A button is an Image plus a Button, so Jugador.Pulsar checks both that the Image is
        // enabled and that the Button is interactable.
        GameObject boton = Imagen(nombre, padre).gameObject;
        boton.AddComponent<Button>();
        return boton;
    }

    static Sprite[] Sprites(params string[] nombres)
    {
        return nombres.Select(n => new Sprite { name = n }).ToArray();
    }

    static AudioClip Clip(string nombre, float segundos)
    {
        // Only the name and length are set. The length lets the AudioSource stub finish a clip
        // after that many seconds of frames.
        return new AudioClip { name = nombre, length = segundos };
    }
}
