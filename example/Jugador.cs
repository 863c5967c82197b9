/*
 * Hace de las manos del jugador y del reloj del motor: cada orden es un clic, un texto escrito,
 * un deslizador, unos segundos de frames, lo que ve la cámara, o una mirada a la escena.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public static class Jugador
{
    /// <summary>
    /// One 60 Hz frame. Esperar steps the engine in frames of this length.
    /// </summary>
    public const float frame = 1f / 60f;

    /// <summary>Lleva a cabo una orden; devuelve false con quit.</summary>
    public static bool Ejecutar(string linea)
    {
        // The command word is split off at the first space. In the rest, the last word becomes
        // valor and everything before it becomes nombre, so names with spaces work for slide and
        // track. For example, "slide VolumenBackground 0.5" gives nombre "VolumenBackground" and
        // valor "0.5". With no space in the rest, ultimo is −1 and both nombre and valor are the
        // whole rest.
        string[] partes = linea.Trim().Split(' ', 2);
        string resto = partes.Length > 1 ? partes[1] : "";
        int ultimo = resto.LastIndexOf(' ');
        string nombre = ultimo < 0 ? resto : resto.Substring(0, ultimo);
        string valor = resto.Substring(ultimo + 1);
        switch (partes[0])
        {
            case "click": Pulsar(resto, false); break;
            case "toggle": Pulsar(resto, true); break;
            case "type":
                // Unlike slide, this splits at the first space: the field name is one word and the
                // text may contain spaces. "type Preguntas" on its own clears the field.
                string[] campoTexto = resto.Split(' ', 2);
                InputField campo = Buscar(campoTexto[0])?.GetComponent<InputField>();
                if (campo != null) campo.text = campoTexto.Length > 1 ? campoTexto[1] : "";
                break;
            case "slide":
                Slider deslizador = Buscar(nombre)?.GetComponent<Slider>();
                if (deslizador != null) deslizador.value = float.Parse(valor, CultureInfo.InvariantCulture);
                break;
            case "wait": Esperar(float.Parse(resto, CultureInfo.InvariantCulture)); break;
            case "track":
                TrackableBehaviour objetivo = Buscar(nombre)?.GetComponent<TrackableBehaviour>();
                // Any word other than "found" reports NOT_FOUND.
                objetivo?.ReportStatus(valor == "found" ? TrackableBehaviour.Status.TRACKED : TrackableBehaviour.Status.NOT_FOUND);
                break;
            case "show": Mostrar(); break;
            case "quit": return false;
            // After Trim, a blank line gives an empty command, which does nothing.
            case "": break;
            default: Console.WriteLine("unknown command"); break;
        }
        return true;
    }

    public static void Esperar(float segundos)
    {
        // The frame count is rounded: 1 second gives 60 frames, 0.005 gives 0 frames, and a
        // negative time runs none.
        for (int i = (int)Math.Round(segundos / frame); i > 0; i--) Engine.Frame(frame);
    }

    static GameObject Buscar(string nombre)
    {
        // Only active objects are found, and the first one with that name wins.
        GameObject objeto = GameObject.Find(nombre);
        if (objeto == null) Console.WriteLine("no such object");
        return objeto;
    }

    /// <summary>Como en el motor, un objeto oculto o un botón no interactuable no responde.</summary>
    static void Pulsar(string nombre, bool alternar)
    {
        GameObject objeto = Buscar(nombre);
        if (objeto == null) return;
        Graphic grafico = objeto.GetComponent<Graphic>();
        Selectable seleccionable = objeto.GetComponent<Selectable>();
        // The checks run in order: hidden first, then not interactable, then no handler. Only the
        // first that applies is printed.
        if (grafico != null && !grafico.enabled) Console.WriteLine("hidden");
        else if (seleccionable != null && !seleccionable.interactable) Console.WriteLine("not interactable");
        else if (!Escenas.clics.TryGetValue(objeto, out Action funcion)) Console.WriteLine("nothing to click");
        else
        {
            // Flipping first means the handler already reads the new isOn.
            if (alternar && seleccionable is Toggle toggle) toggle.isOn = !toggle.isOn;
            // An exception in the handler is printed and the program carries on.
            Engine.Run(funcion);
        }
    }

    static void Mostrar()
    {
        // sceneObjects is a snapshot of the active objects in creation order.
        foreach (GameObject objeto in Engine.sceneObjects)
        {
            string linea = objeto.name + " " + objeto.transform.localPosition;
            foreach (Component c in objeto.GetComponents<Component>())
                linea += Estado(c);
            Console.WriteLine(linea);
        }
        // GUI.drawn holds only what OnGUI drew in the last frame, because Engine.Frame clears it
        // before calling OnGUI.
        foreach (var dibujo in GUI.drawn)
            Console.WriteLine("GUI " + dibujo.image?.name + " alpha=" + dibujo.color.a.ToString("0.##"));
    }

    static string Estado(Component c)
    {
        // The " disabled" tag is worked out for every component but appended only on the Image,
        // Renderer and Collider lines.
        string apagado = c is Behaviour b && !b.enabled || c is Renderer r && !r.enabled || c is Collider k && !k.enabled ? " disabled" : "";
        switch (c)
        {
            case Image i: return " | Image " + i.sprite?.name + " alpha=" + i.color.a.ToString("0.##") + apagado;
            case RawImage ri: return " | RawImage uv=" + ri.uvRect.x.ToString("0.###");
            case Text t: return " | Text \"" + t.text + "\" alpha=" + t.color.a.ToString("0.##");
            case Toggle tg: return " | Toggle isOn=" + tg.isOn;
            case Slider s: return " | Slider value=" + s.value.ToString("0.##");
            case InputField f: return " | InputField \"" + f.text + "\"";
            // Toggle, Slider and InputField are Selectables too, so this case must come after them
            // and catches only the rest, such as Button.
            case Selectable s: return " | " + s.GetType().Name + (s.interactable ? " interactable" : " not interactable");
            case AudioSource a: return " | AudioSource " + (a.isPlaying ? a.sounding.name + " playing" : "stopped") + " volume=" + a.volume.ToString("0.##");
            case Renderer mr: return " | " + mr.GetType().Name + " " + mr.material.mainTexture?.name + apagado;
            case Collider: return " | Collider" + apagado;
            default: return "";
        }
    }
}
