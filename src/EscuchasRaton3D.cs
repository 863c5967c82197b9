/*
 * Plays a voice clip in the current language once a new game has been chosen, then starts the 3D
 * session. AlPulsar3D only launches the Pulsado coroutine. That coroutine polls
 * MovimientoBotones.nuevaPartida each frame and latches elegido, so the sequence goes ahead once
 * the flag has been seen, even if the flag drops later. While the clip's length elapses, it slows
 * the chains through the static MoverCadenaDch.speed and MoverCadenaIzq.speed, which are shared
 * with those scripts, and fades the "Sonidos" audio.
 */
using System.Collections;
using UnityEngine;

public class EscuchasRaton3D : MonoBehaviour
{
    private AudioSource sound;
    public AudioClip[] clips;

    /// <summary>
    /// Fade rate of the "Sonidos" volume per second: from 1 it reaches 0 after 1.25 s.
    /// </summary>
    private float speedSound = 0.8f;
    /// <summary>
    /// Per-second reduction of both chain speeds; at 0.05 a chain speed of 0.04 reaches zero after
    /// about 0.8 s.
    /// </summary>
    private float speedCadena = 0.05f;
    /// <summary>
    /// Seconds counted since the clip began; the end of the sequence is decided by this counter,
    /// not by the AudioSource state.
    /// </summary>
    private float duracion = 0f;

    private bool pulsar = false;
    private bool sonidoTerminado = false;
    private bool elegido = false;

    public void AlPulsar3D()
    {
        StartCoroutine(Pulsado());
    }

    IEnumerator Pulsado()
    {
        sound = GetComponent<AudioSource>();
      
        // Yielding a plain value waits one frame, so each pass of this loop is one frame.
        while (!sonidoTerminado)
        {
            MovimientoBotones np = GameObject.Find("Botones").GetComponent<MovimientoBotones>();
            if (np.nuevaPartida)
            {
                elegido = true;
            }

            if (elegido)
            {
                // Play is called only while the source is idle, so the clip starts once instead of
                // restarting every frame; clips[0] is Castellano and clips[1] is Inglés.
                if (!sound.isPlaying)
                {
                    if (VariablesGlobales.idioma == "Castellano")
                    {
                        sound.clip = clips[0];
                        sound.Play();
                    }
                    else if (VariablesGlobales.idioma == "Inglés")
                    {
                        sound.clip = clips[1];
                        sound.Play();
                    }
                }

                if (VariablesGlobales.idioma == "Castellano")
                {
                    // Example: a 3 s clip at 60 fps gives about 180 passes, each adding one
                    // frame's deltaTime and lowering the chain speeds and background volume; the
                    // first pass after duracion reaches 3 sets sonidoTerminado.
                    if (duracion < clips[0].length)
                    {
                        duracion += Time.deltaTime;
                        if (MoverCadenaDch.speed > 0)
                        {
                            MoverCadenaDch.speed -= speedCadena * Time.deltaTime;
                        }
                        if (MoverCadenaIzq.speed > 0)
                        {
                            MoverCadenaIzq.speed -= speedCadena * Time.deltaTime;
                        }
                        AudioSource pararSonido = GameObject.Find("Sonidos").GetComponent<AudioSource>();
                        if (pararSonido.volume > 0)
                        {
                            pararSonido.volume -= speedSound * Time.deltaTime;
                        }
                        Debug.Log(duracion);
                    }
                    else if (duracion >= clips[0].length)
                    {
                        sonidoTerminado = true;
                        elegido = false;
                    }
                }
                else if (VariablesGlobales.idioma == "Inglés")
                {
                    if (duracion < clips[1].length)
                    {
                        duracion += Time.deltaTime;
                        if (MoverCadenaDch.speed > 0)
                        {
                            MoverCadenaDch.speed -= speedCadena * Time.deltaTime;
                        }
                        if (MoverCadenaIzq.speed > 0)
                        {
                            MoverCadenaIzq.speed -= speedCadena * Time.deltaTime;
                        }
                        AudioSource pararSonido = GameObject.Find("Sonidos").GetComponent<AudioSource>();
                        if (pararSonido.volume > 0)
                        {
                            pararSonido.volume -= speedSound * Time.deltaTime;
                        }
                        Debug.Log(duracion);
                    }
                    else if (duracion >= clips[1].length)
                    {
                        sonidoTerminado = true;
                        elegido = false;
                    }
                }
            }

            yield return sonidoTerminado;
        }
        // Runs after the loop ends and hands control to SesionIniciada3D, which must be on this
        // same object.
        if (sonidoTerminado)
        {
            SesionIniciada3D s3D = GetComponent<SesionIniciada3D>();
            s3D.ComenzarSesion3D();
            sonidoTerminado = false;
        }
    }
}
