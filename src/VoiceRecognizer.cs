/*
 * Start and Update have empty bodies, so this component does nothing.
 */
using UnityEngine;
using UnityEngine.Windows.Speech;



public class VoiceRecognizer : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        
    }

}
