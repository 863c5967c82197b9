/*
 * Switches the interface between Spanish and English by swapping sprites and label texts, and
 * keeps two mutually exclusive toggles in step with the language stored in
 * VariablesGlobales.idioma. Awake finds both toggles and ticks the one that matches the stored
 * language. Each public handler then writes the new language, unticks the other toggle and
 * restyles what the current scene contains, which it reads from VariablesGlobales.escena. Both
 * handlers share one index layout in imgs, so the order of that array in the Inspector matters.
 */
using UnityEngine;
using UnityEngine.UI;

public class Idiomas : MonoBehaviour
{
    Toggle castellano;
    Toggle ingles;
    /// <summary>
    /// Expected layout: 0 to 6 are the Spanish sprites for Play, Options, Modo Historia, WAS,
    /// Table3D, ARMode and MainMenu, and 7 to 13 are the English ones in the same order. 14 and 15
    /// are the Invocar sprite for an empty label, Spanish then English, and 16 and 17 are for a
    /// non-empty label. Scenes that use the Invocar part need at least 18 entries.
    /// </summary>
    public Sprite[] imgs;

    void Awake()
    {
        castellano = GameObject.Find("IdiomaCastellano").GetComponent<Toggle>();
        ingles = GameObject.Find("IdiomaIngles").GetComponent<Toggle>();

        // Both toggles are cleared first, so if the stored language matches neither string, no
        // toggle stays ticked.
        ingles.isOn = false;
        castellano.isOn = false;

        if (VariablesGlobales.idioma == "Castellano")
        {

            castellano.isOn = true;
            ingles.isOn = false;

        }
        else if (VariablesGlobales.idioma == "Inglés")
        {

            castellano.isOn = false;
            ingles.isOn = true;

        }
    }

    /// <summary>
    /// Acts only while the Spanish toggle is ticked, so a call made while it is unticked leaves the
    /// labels and menu sprites unchanged.
    /// </summary>
    public void CambioIdiomaCastellano()
    {

        if (castellano.isOn)
        {

            VariablesGlobales.idioma = "Castellano";
            ingles.isOn = false;
            // The seven menu button images are restyled only when the recorded scene is "#1". The
            // option labels below are looked up whatever the scene, so they must exist wherever
            // this handler runs.
            if (VariablesGlobales.escena == "#1")
            {

                Image playImg = GameObject.Find("Play").GetComponent<Image>();
                Image optionsImg = GameObject.Find("Options").GetComponent<Image>();
                Image historyImg = GameObject.Find("Modo Historia").GetComponent<Image>();
                Image signImg = GameObject.Find("WAS").GetComponent<Image>();
                Image tableImg = GameObject.Find("Table3D").GetComponent<Image>();
                Image arImg = GameObject.Find("ARMode").GetComponent<Image>();
                Image mainImg = GameObject.Find("MainMenu").GetComponent<Image>();

                playImg.sprite = imgs[0];
                optionsImg.sprite = imgs[1];
                historyImg.sprite = imgs[2];
                signImg.sprite = imgs[3];
                tableImg.sprite = imgs[4];
                arImg.sprite = imgs[5];
                mainImg.sprite = imgs[6];
            }

            Text textSonidos = GameObject.Find("LabelSonidos").GetComponent<Text>();
            Text idiomaText = GameObject.Find("Idioma Label").GetComponent<Text>();
            Text opcionesText = GameObject.Find("Opciones Label").GetComponent<Text>();
            Text textVolver = GameObject.Find("TextVolver").GetComponent<Text>();

            textSonidos.text = "Sonidos";
            idiomaText.text = "Idioma";
            opcionesText.text = "Opciones";
            textVolver.text = "Volver";

        }

        if (VariablesGlobales.escena == "3DSimpleMode")
        {
            Image invocarImg = GameObject.Find("Invocar").GetComponent<Image>();
            Button invocarBoton = invocarImg.GetComponent<Button>();
            Text invocarTexto = invocarBoton.GetComponentInChildren<Text>();

            // The Invocar sprite depends on the button's child label: empty text picks imgs[14]
            // and any other text picks imgs[16]. For example, a button with no caption in Spanish
            // gets imgs[14].
            if (invocarImg != null && castellano.isOn == true)
            {

                if (invocarTexto.text == string.Empty)
                {

                    invocarImg.sprite = imgs[14];

                }
                else
                {

                    invocarImg.sprite = imgs[16];

                }
            }
        }
        else if (VariablesGlobales.escena == "ARMode")
        {
            // The ARMode branch repeats the 3DSimpleMode logic with the same indices.
            Image invocarImg = GameObject.Find("Invocar").GetComponent<Image>();
            Button invocarBoton = invocarImg.GetComponent<Button>();
            Text invocarTexto = invocarBoton.GetComponentInChildren<Text>();

            if (invocarImg != null && castellano.isOn == true)
            {

                if (invocarTexto.text == string.Empty)
                {

                    invocarImg.sprite = imgs[14];
                    

                }
                else
                {

                    invocarImg.sprite = imgs[16];


                }

            }
        }
    }

    /// <summary>
    /// Mirrors CambioIdiomaCastellano for English. The menu sprite indices shift by 7 (0 to 6
    /// become 7 to 13), and the Invocar indices shift by 1 (14 and 16 become 15 and 17).
    /// </summary>
    public void CambiarIdiomaIngles()
    {

        if (ingles.isOn)
        {

            VariablesGlobales.idioma = "Inglés";
            castellano.isOn = false;
            if (VariablesGlobales.escena == "#1")
            {

                Image playImg = GameObject.Find("Play").GetComponent<Image>();
                Image optionsImg = GameObject.Find("Options").GetComponent<Image>();
                Image historyImg = GameObject.Find("Modo Historia").GetComponent<Image>();
                Image signImg = GameObject.Find("WAS").GetComponent<Image>();
                Image tableImg = GameObject.Find("Table3D").GetComponent<Image>();
                Image arImg = GameObject.Find("ARMode").GetComponent<Image>();
                Image mainImg = GameObject.Find("MainMenu").GetComponent<Image>();

                playImg.sprite = imgs[7];
                optionsImg.sprite = imgs[8];
                historyImg.sprite = imgs[9];
                signImg.sprite = imgs[10];
                tableImg.sprite = imgs[11];
                arImg.sprite = imgs[12];
                mainImg.sprite = imgs[13];

            }

            Text textSonidos = GameObject.Find("LabelSonidos").GetComponent<Text>();
            Text idiomaText = GameObject.Find("Idioma Label").GetComponent<Text>();
            Text opcionesText = GameObject.Find("Opciones Label").GetComponent<Text>();
            Text textVolver = GameObject.Find("TextVolver").GetComponent<Text>();

            textSonidos.text = "Sounds";
            idiomaText.text = "Language";
            opcionesText.text = "Options";
            textVolver.text = "Back";

        }

        if (VariablesGlobales.escena == "3DSimpleMode")
        {
            Image invocarImg = GameObject.Find("Invocar").GetComponent<Image>();
            Button invocarBoton = invocarImg.GetComponent<Button>();
            Text invocarTexto = invocarBoton.GetComponentInChildren<Text>();

            // An empty Invocar label picks imgs[15]; any other text picks imgs[17].
            if (invocarImg != null && ingles.isOn == true)
            {
                if (invocarTexto.text == string.Empty)
                {

                    invocarImg.sprite = imgs[15];

                }
                else
                {

                    invocarImg.sprite = imgs[17];

                }
            }
        }
        else if (VariablesGlobales.escena == "ARMode")
        {
            Image invocarImg = GameObject.Find("Invocar").GetComponent<Image>();
            Button invocarBoton = invocarImg.GetComponent<Button>();
            Text invocarTexto = invocarBoton.GetComponentInChildren<Text>();

            if (invocarImg != null && ingles.isOn == true)
            {

                if (invocarTexto.text == string.Empty)
                {

                    invocarImg.sprite = imgs[15];

                }
                else
                {

                    invocarImg.sprite = imgs[17];

                }

            }
        }
    }

}
