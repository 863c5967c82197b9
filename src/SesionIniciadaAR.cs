/*
 * Records ARMode as the current scene for Idiomas, then loads that scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SesionIniciadaAR : MonoBehaviour
{

    public void ComenzarSesionAR()
    {

        VariablesGlobales.escena = "ARMode";
        SceneManager.LoadScene("ARMode");

    }
}
