/*
 * Shows a "mode unavailable" notice with a countdown number, then hides it again. ModoNoAccesible
 * enables the image and starts the sequence. Update fades the image and the "Descuento" text in,
 * counts 10 s down, fades both out and resets for the next call. The sprite follows the current
 * language on every frame, even while hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModoNoDisponible : MonoBehaviour
{
    private const float maxAlpha = 1f, minAlpha = 0f;
    /// <summary>
    /// Fades use speed / 2, which is 2.5 alpha per second, so each fade lasts 0.4 s.
    /// </summary>
    private const float speed = 5f;

    private float alpha, tiempoDesaparece = 10f;

    /// <summary>
    /// Vertical position of the countdown text for each language's sprite.
    /// </summary>
    private const float posYSpanish = -105.5f, posYEnglish = -113.3f;

    private Image mensaje;
    public Sprite[] sp;
    private Text numero;

    /// <summary>
    /// siguiente marks a finished fade-in so the fade-out can begin; mostrarTexto keeps the
    /// sequence running.
    /// </summary>
    private bool siguiente, mostrarTexto;

    void Awake()
    {
        mensaje = GetComponent<Image>();
        numero = GameObject.Find("Descuento").GetComponent<Text>();
        // Both start fully transparent; the text stays enabled and is hidden only by its alpha.
        alpha = minAlpha;
        mensaje.color = new Color(mensaje.color.r, mensaje.color.g, mensaje.color.b, alpha);
        numero.color = new Color(numero.color.r, numero.color.g, numero.color.b, alpha);
    }

    /// <summary>
    /// Calling this again during a running sequence does not restart the countdown.
    /// </summary>
    public void ModoNoAccesible()
    {
        mostrarTexto = true;
        mensaje.enabled = true;
    }

    void Update()
    {
        if (VariablesGlobales.idioma == "Castellano")
        {
            mensaje.sprite = sp[0];
        }
        else if (VariablesGlobales.idioma == "Inglés")
        {
            mensaje.sprite = sp[1];
        }

        if (mostrarTexto)
        {
            if (alpha < maxAlpha && !siguiente)
            {
                alpha += speed * Time.deltaTime / 2f;
                mensaje.color = new Color(mensaje.color.r, mensaje.color.g, mensaje.color.b, alpha);
                numero.color = new Color(numero.color.r, numero.color.g, numero.color.b, alpha);
            }
            else if (alpha >= maxAlpha && !siguiente)
            {
                alpha = maxAlpha;
                mensaje.color = new Color(mensaje.color.r, mensaje.color.g, mensaje.color.b, alpha);
                numero.color = new Color(numero.color.r, numero.color.g, numero.color.b, alpha);
                siguiente = true;
            }

            // The countdown runs from the first frame, alongside the fade-in; the fade-out begins
            // only once the 10 s are used up.
            if (tiempoDesaparece <= 0)
            {
                if (alpha > minAlpha && siguiente)
                {
                    alpha -= speed * Time.deltaTime / 2f;
                    mensaje.color = new Color(mensaje.color.r, mensaje.color.g, mensaje.color.b, alpha);
                    numero.color = new Color(numero.color.r, numero.color.g, numero.color.b, alpha);
                }
                else if (alpha <= minAlpha && siguiente)
                {
                    alpha = minAlpha;
                    mensaje.color = new Color(mensaje.color.r, mensaje.color.g, mensaje.color.b, alpha);
                    numero.color = new Color(numero.color.r, numero.color.g, numero.color.b, alpha);
                    siguiente = false;
                    mostrarTexto = false;
                    tiempoDesaparece = 10f;
                    mensaje.enabled = false;
                }
            }
            else if (tiempoDesaparece > 0)
            {
                tiempoDesaparece -= Time.deltaTime;
                if (VariablesGlobales.idioma == "Castellano")
                {
                    numero.rectTransform.localPosition = new Vector3(numero.rectTransform.localPosition.x, posYSpanish, numero.rectTransform.localPosition.z);
                    // Format "0" rounds to a whole number, so 9.6 s remaining shows as 10.
                    numero.text = tiempoDesaparece.ToString("0");
                }
                else if (VariablesGlobales.idioma == "Inglés")
                {
                    numero.rectTransform.localPosition = new Vector3(numero.rectTransform.localPosition.x, posYEnglish, numero.rectTransform.localPosition.z);
                    numero.text = tiempoDesaparece.ToString("0");
                }
            }
        }
    }
}
