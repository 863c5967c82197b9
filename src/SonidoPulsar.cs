/*
 * Plays clip once through this object's AudioSource on every Pulsamos call.
 */
using UnityEngine;

public class SonidoPulsar : MonoBehaviour
{
    public AudioClip clip;

    public void Pulsamos()
    {

        AudioSource source = GetComponent<AudioSource>();
        source.PlayOneShot(clip);

    }

}
