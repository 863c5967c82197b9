/*
 * Applies the selected language to the main menu on every frame. Seven named images get their
 * sprite from imgs. While the options window is flagged open, its four text labels are rewritten
 * too. Because everything is reassigned on each Update, a change to VariablesGlobales.idioma shows
 * on the next frame without any other call. Any other idioma value leaves sprites and labels as
 * they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class IdiomaInicial : MonoBehaviour
{
    /// <summary>
    /// Needs 14 sprites: 0–6 are the Castellano set and 7–13 the Inglés set. Each set is ordered
    /// Play, Options, Modo Historia, WAS, Table3D, ARMode, MainMenu.
    /// </summary>
    public Sprite[] imgs;

    private void Update()
    {
        if (VariablesGlobales.idioma == "Castellano")
        {
            Image castellanoPlay = GameObject.Find("Play").GetComponent<Image>();
            Image castellanoOptions = GameObject.Find("Options").GetComponent<Image>();
            Image castellanoHistory = GameObject.Find("Modo Historia").GetComponent<Image>();
            Image castellanoWas = GameObject.Find("WAS").GetComponent<Image>();
            Image castellanoTable = GameObject.Find("Table3D").GetComponent<Image>();
            Image castellanoAR = GameObject.Find("ARMode").GetComponent<Image>();
            Image castellanoMain = GameObject.Find("MainMenu").GetComponent<Image>();

            castellanoPlay.sprite = imgs[0];
            castellanoOptions.sprite = imgs[1];
            castellanoHistory.sprite = imgs[2];
            castellanoWas.sprite = imgs[3];
            castellanoTable.sprite = imgs[4];
            castellanoAR.sprite = imgs[5];
            castellanoMain.sprite = imgs[6];

            // The label objects are looked up only while VariablesGlobales.opciones is set, which
            // MostrarOpciones does when it opens the window. GameObject.Find only finds active
            // objects, so the window has to be active.
            if (VariablesGlobales.opciones)
            {
                Text labelSonidos = GameObject.Find("LabelSonidos").GetComponent<Text>();
                Text labelIdioma = GameObject.Find("Idioma Label").GetComponent<Text>();
                Text labelOpciones = GameObject.Find("Opciones Label").GetComponent<Text>();
                Text labelVolver = GameObject.Find("TextVolver").GetComponent<Text>();

                labelSonidos.text = "Sonidos";
                labelIdioma.text = "Idioma";
                labelOpciones.text = "Opciones";
                labelVolver.text = "Volver";
            }
        }
        else if (VariablesGlobales.idioma == "Inglés")
        {
            Image inglesPlay = GameObject.Find("Play").GetComponent<Image>();
            Image inglesOptions = GameObject.Find("Options").GetComponent<Image>();
            Image inglesHistory = GameObject.Find("Modo Historia").GetComponent<Image>();
            Image inglesWas = GameObject.Find("WAS").GetComponent<Image>();
            Image inglesTable = GameObject.Find("Table3D").GetComponent<Image>();
            Image inglesAR = GameObject.Find("ARMode").GetComponent<Image>();
            Image inglesMain = GameObject.Find("MainMenu").GetComponent<Image>();

            inglesPlay.sprite = imgs[7];
            inglesOptions.sprite = imgs[8];
            inglesHistory.sprite = imgs[9];
            inglesWas.sprite = imgs[10];
            inglesTable.sprite = imgs[11];
            inglesAR.sprite = imgs[12];
            inglesMain.sprite = imgs[13];

            if (VariablesGlobales.opciones)
            {
                Text labelSonidos = GameObject.Find("LabelSonidos").GetComponent<Text>();
                Text labelIdioma = GameObject.Find("Idioma Label").GetComponent<Text>();
                Text labelOpciones = GameObject.Find("Opciones Label").GetComponent<Text>();
                Text labelVolver = GameObject.Find("TextVolver").GetComponent<Text>();

                labelSonidos.text = "Sounds";
                labelIdioma.text = "Language";
                labelOpciones.text = "Options";
                labelVolver.text = "Back";
            }
        }
    }
}
