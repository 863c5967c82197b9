/*
 * Shows a randomly chosen message on a background panel, then fades both out. The static aparecer
 * and alpha are how other code drives it: setting aparecer and a positive alpha shows the message.
 * Desaparecer, or clearing aparecer, starts the fade. Update handles three states: shown at the
 * given alpha, fading at 1 per second, and hidden once alpha reaches 0, which also re-arms the
 * random choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mensaje : MonoBehaviour
{
    public Sprite[] mensajesSpanish, mensajesEnglish;
    private Image msg, baseMsg;
    public static bool aparecer = false;
    /// <summary>
    /// Latch that makes a message be picked once per appearance rather than every frame.
    /// </summary>
    private bool eleccion;

    public static float alpha;

    void Update()
    {
        // If aparecer is set but alpha is 0 or below, no branch runs and nothing appears.
        if (aparecer && alpha > 0)
        {
            if (!eleccion)
            {
                Randomizado();
                eleccion = true;
            }
            // Both images are fetched every frame: this object's own Image is the panel, and the
            // "Mensaje" object carries the message sprite.
            baseMsg = GetComponent<Image>();
            msg = GameObject.Find("Mensaje").GetComponent<Image>();
            msg.color = new Color(msg.color.r, msg.color.g, msg.color.b, alpha);
            baseMsg.color = new Color(baseMsg.color.r, baseMsg.color.g, baseMsg.color.b, alpha);
            msg.enabled = true;
            baseMsg.enabled = true;
        }
        else if (!aparecer && alpha > 0)
        {
            baseMsg = GetComponent<Image>();
            msg = GameObject.Find("Mensaje").GetComponent<Image>();
            // Example: from alpha 1 the fade takes 1 s, after which the last branch disables both
            // images.
            alpha -= Time.deltaTime;
            msg.color = new Color(msg.color.r, msg.color.g, msg.color.b, alpha);
            baseMsg.color = new Color(baseMsg.color.r, baseMsg.color.g, baseMsg.color.b, alpha);
        }
        else if (!aparecer && alpha <= 0)
        {
            baseMsg = GetComponent<Image>();
            msg = GameObject.Find("Mensaje").GetComponent<Image>();
            msg.enabled = false;
            baseMsg.enabled = false;
            eleccion = false;
        }
    }

    private void Randomizado()
    {
        // Integer Random.Range excludes the upper bound, so elec is 0 to 7, and each message array
        // needs at least 8 sprites.
        int elec = Random.Range(0, 8);
        if (VariablesGlobales.idioma == "Castellano")
        {
            switch (elec)
            {
                case 0:
                    msg.sprite = mensajesSpanish[elec];
                    break;
                case 1:
                    msg.sprite = mensajesSpanish[elec];
                    break;
                case 2:
                    msg.sprite = mensajesSpanish[elec];
                    break;
                case 3:
                    msg.sprite = mensajesSpanish[elec];
                    break;
                case 4:
                    msg.sprite = mensajesSpanish[elec];
                    break;
                case 5:
                    msg.sprite = mensajesSpanish[elec];
                    break;
                case 6:
                    msg.sprite = mensajesSpanish[elec];
                    break;
                case 7:
                    msg.sprite = mensajesSpanish[elec];
                    break;
                case 8:
                    msg.sprite = mensajesSpanish[elec];
                    break;
            }
        }
        else if (VariablesGlobales.idioma == "Inglés")
        {
            // The same drawn index picks from the English array, so a given draw maps to the same
            // slot in either language.
            switch (elec)
            {
                case 0:
                    msg.sprite = mensajesEnglish[elec];
                    break;
                case 1:
                    msg.sprite = mensajesEnglish[elec];
                    break;
                case 2:
                    msg.sprite = mensajesEnglish[elec];
                    break;
                case 3:
                    msg.sprite = mensajesEnglish[elec];
                    break;
                case 4:
                    msg.sprite = mensajesEnglish[elec];
                    break;
                case 5:
                    msg.sprite = mensajesEnglish[elec];
                    break;
                case 6:
                    msg.sprite = mensajesEnglish[elec];
                    break;
                case 7:
                    msg.sprite = mensajesEnglish[elec];
                    break;
                case 8:
                    msg.sprite = mensajesEnglish[elec];
                    break;
            }
        }
    }

    /// <summary>
    /// Only clears the flag; the fade-out happens over the following Update passes.
    /// </summary>
    public void Desaparecer()
    {
        aparecer = false;
    }
}
