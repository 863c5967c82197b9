/*
 * Runs a looping spike animation on this Image and keeps the menu music in step with it. Awake
 * starts the Pinchos coroutine and calls Triske.RetrocesoTriskel. In each cycle, tempoGeneral
 * climbs to 7.2, the dibujoPinchos sprites play forward, tempoGeneral falls back to 0, the sprites
 * play in reverse, and tempoSincro then holds a 5 s pause. AccesoPinchos moves the coroutine into
 * its second loop, which dims the image to 0.2 alpha and asks AudioMenu to lower the music. After
 * 16 s there, RetrocesoPinchos restores the first mode with a new coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Laculo : MonoBehaviour
{
    private Image spriteCulo;
    public Sprite[] dibujoPinchos;

    /// <summary>
    /// tempoGeneral and tempoSincro are the cycle timers and start from whatever the Inspector
    /// sets. tempoAnimaBegin and tempoAnimaEnd are the seconds per sprite going forward and
    /// backward.
    /// </summary>
    public float tempoGeneral, 
        tempoSincro,
        tempoAnimaBegin = 0.05f, 
        tempoAnimaEnd = 0.15f;

    /// <summary>
    /// Seconds spent in the dimmed mode before RetrocesoPinchos switches back.
    /// </summary>
    private float tiempoRetroceso = 16f;

    public bool animarPinchos;

    private bool atras;
    /// <summary>
    /// Index of the next sprite. It persists between passes and across both loops, so the reverse
    /// animation starts where the forward one stopped.
    /// </summary>
    private int i = 0;
    float speed = 4.0f;
    float alpha = 1.0f;

    private AudioMenu am;

    /// <summary>
    /// Peak of tempoGeneral: at speed 4 per second the climb from 0 takes 1.8 s, and the fall back
    /// takes the same.
    /// </summary>
    private const float temp = 7.2f;

    void Awake()
    {
        animarPinchos = true;
        spriteCulo = GetComponent<Image>();
        Triske triske = GameObject.Find("Triske").GetComponent<Triske>();
        StartCoroutine(Pinchos());
        triske.RetrocesoTriskel();
     }

    IEnumerator Pinchos()
    {
        while (animarPinchos)
        {
            if (!VariablesGlobales.quitarSonido)
            {
                am = FindObjectOfType<AudioMenu>();
                am.audio_state = 1;
                // Music is started only outside the pause, when tempoSincro is 0. If it is already
                // playing, the "Sonidos" volume instead rises by 1 per second until it reaches 1.
                if (!am.sonando && tempoSincro == 0)
                {
                    am.sonando = true;
                    am.subir = true;
                    am.Sonar();
                }
                else if (am.sonando && tempoSincro == 0)
                {
                    AudioSource reactivarsonido = GameObject.Find("Sonidos").GetComponent<AudioSource>();
                    if (reactivarsonido.volume < 1.0f)
                    {
                        reactivarsonido.volume += Time.deltaTime;
                    }
                }
            }
            // The pause counts down only while tempoGeneral rests at 0; in any other state
            // tempoSincro is forced to 0 so the climb can go on.
            if (tempoSincro > 0 && tempoGeneral == 0)
            {
                tempoSincro -= Time.deltaTime;
            }
            else
            {
                tempoSincro = 0;
                if (tempoGeneral < temp && !atras)
                {
                    tempoGeneral += speed * Time.deltaTime;
                }
                else if (tempoGeneral >= temp && !atras)
                {
                    tempoGeneral = temp;
                    // Each step yields WaitForSeconds, so music handling and the alpha fade halt
                    // while the frames play; 10 sprites take about 0.5 s.
                    while (i < dibujoPinchos.Length)
                    {
                        spriteCulo.sprite = dibujoPinchos[i];
                        i++;
                        yield return new WaitForSeconds(tempoAnimaBegin);
                    }

                    // hemos llegado al final de la animación hacia adelante, iniciamos la animación hacia atrás
                    if (i >= dibujoPinchos.Length) { atras = true; }
                }
            }

            if (tempoGeneral > 0 && atras)
            {
                tempoGeneral -= speed * Time.deltaTime;
            }
            else if (tempoGeneral <= 0 && atras)
            {
                tempoGeneral = 0;
                while (i > 0)
                {
                    i--;
                    spriteCulo.sprite = dibujoPinchos[i];
                    yield return new WaitForSeconds(tempoAnimaEnd);
                }

                // hemos terminado con la animación hacia atrás, ya podemos iniciar una nueva
                if (i <= 0)
                {
                    atras = false;
                    // Starts the 5 s pause before the next cycle.
                    tempoSincro = 5;
                }
            }

            // Brings the image back in at 1 alpha per second after a return from the dimmed mode.
            if (alpha < 1.0f)
            {
                alpha += Time.deltaTime;
                spriteCulo.color = new Color(spriteCulo.color.r, spriteCulo.color.g, spriteCulo.color.b, alpha);
            }
            else if (alpha >= 1.0f)
            {
                alpha = 1.0f;
            }

            yield return 0;
        }

        // Entered once AccesoPinchos clears animarPinchos. The same cycle carries on, but the
        // music is told to go down and the image fades toward 0.2.
        while (!animarPinchos)
        {
            if (!VariablesGlobales.quitarSonido)
            {
                am = FindObjectOfType<AudioMenu>();
                am.audio_state = 1;
                if (!am.sonando && tempoSincro == 0)
                {
                    am.sonando = true;
                    am.bajar = true;
                    am.Sonar();
                }
            }
            if (tempoSincro > 0 && tempoGeneral == 0)
            {
                tempoSincro -= Time.deltaTime;
            }
            else
            {
                tempoSincro = 0;
                if (tempoGeneral < temp && !atras)
                {
                    tempoGeneral += speed * Time.deltaTime;
                }
                else if (tempoGeneral >= temp && !atras)
                {
                    tempoGeneral = temp;
                    while (i < dibujoPinchos.Length)
                    {
                        spriteCulo.sprite = dibujoPinchos[i];
                        i++;
                        yield return new WaitForSeconds(tempoAnimaBegin);
                    }

                    // hemos llegado al final de la animación hacia adelante, iniciamos la animación hacia atrás
                    if (i >= dibujoPinchos.Length) { atras = true; }
                }
            }

            if (tempoGeneral > 0 && atras)
            {
                tempoGeneral -= speed * Time.deltaTime;
            }
            else if (tempoGeneral <= 0 && atras)
            {
                tempoGeneral = 0;
                while (i > 0)
                {
                    i--;
                    spriteCulo.sprite = dibujoPinchos[i];
                    yield return new WaitForSeconds(tempoAnimaEnd);
                }

                // hemos terminado con la animación hacia atrás, ya podemos iniciar una nueva
                if (i <= 0)
                {
                    atras = false;
                    tempoSincro = 5;
                }
            }

            if (alpha > 0.2f)
            {
                alpha -= Time.deltaTime;
                spriteCulo.color = new Color(spriteCulo.color.r, spriteCulo.color.g, spriteCulo.color.b, alpha);
            }
            else
            {
                alpha = 0.2f;
            }

            // Counts toward the switch back; once a new coroutine starts with animarPinchos set,
            // this loop ends at its next check.
            RetrocesoPinchos();
            yield return 0;
        }
    }

    private void RetrocesoPinchos()
    {
        if (tiempoRetroceso > 0)
        {
            tiempoRetroceso -= Time.deltaTime;
        }
        else
        {
            animarPinchos = true;
            StartCoroutine(Pinchos());
            tiempoRetroceso = 16f;
        }
    }

    public void AccesoPinchos()
    {
        // Clearing the flag moves the running Pinchos coroutine into its dimmed loop on its next
        // pass; all six MovimientoBotones lock flags end up false.
        animarPinchos = false;
        MovimientoBotones mb = GameObject.Find("Botones").GetComponent<MovimientoBotones>();
        if (!animarPinchos)
        {
            if (mb.bloqueo_Play_1)
            {
                mb.bloqueo_Play_1 = false;
            }
            if (mb.bloqueo_Play_2)
            {
                mb.bloqueo_Play_2 = false;
            }
            if (mb.bloqueo_History_1)
            {
                mb.bloqueo_History_1 = false;
            }
            if (mb.bloqueo_History_2)
            {
                mb.bloqueo_History_2 = false;
            }
            if (mb.bloqueo_Options_1)
            {
                mb.bloqueo_Options_1 = false;
            }
            if (mb.bloqueo_Options_2)
            {
                mb.bloqueo_Options_2 = false;
            }
        }
    }
}
