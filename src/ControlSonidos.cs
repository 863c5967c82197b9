/*
 * Fades every active AudioSource toward silence or full volume according to the shared
 * VariablesGlobales.quitarSonido flag. A Toggle on this object sets that flag through
 * ControlarSonidos, and Update reads it every frame, so the fade also follows the flag when other
 * code changes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlSonidos : MonoBehaviour {

    private AudioSource[] aSource;
    private Toggle sonidos;
    private float speedVolume = 0.8f;
    private float currentVolume;
    bool quitar;

    public void ControlarSonidos()
    {
        sonidos = GetComponent<Toggle>();

        if (sonidos.isOn == true)
        {
            VariablesGlobales.quitarSonido = false;
        }
        else {
            VariablesGlobales.quitarSonido = true;
        }

    }

    void Update()
    {
        quitar = VariablesGlobales.quitarSonido;

        if (quitar == true)
        {

            aSource = GameObject.FindObjectsOfType<AudioSource>();

            for (int i = 0; i < aSource.Length; i++)
            {

                if (aSource[i].volume > 0)
                {

                    // At 0.8 per second, a source at volume 1 reaches 0 in about 1.25 seconds.
                    aSource[i].volume -= speedVolume * Time.deltaTime;

                }
            }

        }
        else {
            aSource = GameObject.FindObjectsOfType<AudioSource>();

            for (int i = 0; i < aSource.Length; i++)
            {

                if (aSource[i].volume < 1)
                {

                    aSource[i].volume += speedVolume * Time.deltaTime;

                }

            }
        }

    }
    
}
