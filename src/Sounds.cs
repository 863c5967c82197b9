/*
 * Plays one of eight looping background clips chosen at random and links its volume to an options
 * slider. Start picks an index and plays it. Stopping stops playback and marks the index as -1, so
 * the next Playing picks a new clip; calling Playing without a stop replays the same clip.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sounds : MonoBehaviour {


    public AudioClip[] clips;
    private AudioSource auSrc;
    /// <summary>
    /// The starting volume, and the cap the slider is pulled down to.
    /// </summary>
    const float maxValue = 0.04f;
    int random;
    bool ajustar;


    void Start () {
        auSrc = GetComponent<AudioSource>();
        // Range(0, 8) yields 0 to 7, so clips needs at least eight entries.
        random = Random.Range(0, 8);
        auSrc.volume = maxValue;
        Playing();
    }

    public void Stopping()
    {
        random = -1;
        auSrc.Stop();
    }

    public void Playing()
    {
        if (random == -1)
        {
            random = Random.Range(0, 8);
        }
        auSrc.loop = true;
        switch (random)
        {
            case 0:
                auSrc.clip = clips[random];
                auSrc.Play(); 
                break;
            case 1:
                auSrc.clip = clips[random];
                auSrc.Play();
                break;
            case 2:
                auSrc.clip = clips[random];
                auSrc.Play();
                break;
            case 3:
                auSrc.clip = clips[random];
                auSrc.Play();
                break;
            case 4:
                auSrc.clip = clips[random];
                auSrc.Play();
                break;
            case 5:
                auSrc.clip = clips[random];
                auSrc.Play();
                break;
            case 6:
                auSrc.clip = clips[random];
                auSrc.Play();
                break;
            case 7:
                auSrc.clip = clips[random];
                auSrc.Play();
                break;
            case 8:
                auSrc.clip = clips[random];
                auSrc.Play();
                break;
        }
    }
    
    void Update ()
    {
        #region Background
        if (VariablesGlobales.opciones)
        {
            Slider volumenBackground = GameObject.Find("VolumenBackground").GetComponent<Slider>();
            // The cap applies only once, on the first options frame whose slider value is above
            // 0.04; after that the volume follows the slider freely.
            if (volumenBackground.value > maxValue && !ajustar)
            {
                volumenBackground.value = maxValue;
                ajustar = true;
            }
            auSrc.volume = volumenBackground.value;
        }
        #endregion

    }
}
