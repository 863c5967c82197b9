using UnityEngine;
using UnityEngine.UI;

public class Idiomas : MonoBehaviour
{
    Toggle castellano;
    Toggle ingles;
    public Sprite[] imgs;

    void Awake()
    {
        castellano = GameObject.Find("IdiomaCastellano").GetComponent<Toggle>();
        ingles = GameObject.Find("IdiomaIngles").GetComponent<Toggle>();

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

    public void CambioIdiomaCastellano()
    {

        if (castellano.isOn)
        {

            VariablesGlobales.idioma = "Castellano";
            ingles.isOn = false;
            if (VariablesGlobales.escena == "#1")
            {

                Image playImg = GameObject.Find("Play").GetComponent<Image>();
                Image optionsImg = GameObject.Find("Options").GetComponent<Image>(); ;
                Image historyImg = GameObject.Find("Modo Historia").GetComponent<Image>(); ;
                Image signImg = GameObject.Find("WAS").GetComponent<Image>(); ;
                Image playImgCastellano = GameObject.Find("Table3D").GetComponent<Image>();
                Image quitImgCastellano = GameObject.Find("ARMode").GetComponent<Image>();
                Image restartImgCastellano = GameObject.Find("MainMenu").GetComponent<Image>();

                playImg.sprite = imgs[0];
                optionsImg.sprite = imgs[1];
                historyImg.sprite = imgs[2];
                signImg.sprite = imgs[3];
                playImgCastellano.sprite = imgs[4];
                quitImgCastellano.sprite = imgs[5];
                restartImgCastellano.sprite = imgs[6];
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
            Image botonB = GameObject.Find("Invocar").GetComponent<Image>();
            Button botonC = botonB.GetComponent<Button>();
            Text textoB = botonC.GetComponentInChildren<Text>();

            if (botonB != null && castellano.isOn == true)
            {

                if (textoB.text == string.Empty)
                {

                    botonB.sprite = imgs[14];

                }
                else
                {

                    botonB.sprite = imgs[16];

                }
            }
        }
        else if (VariablesGlobales.escena == "ARMode")
        {
            Image botonA = GameObject.Find("Invocar").GetComponent<Image>();
            Button botonC = botonA.GetComponent<Button>();
            Text textoA = botonC.GetComponentInChildren<Text>();

            if (botonA != null && castellano.isOn == true)
            {

                if (textoA.text == string.Empty)
                {

                    botonA.sprite = imgs[14];
                    

                }
                else
                {

                    botonA.sprite = imgs[16];


                }

            }
        }
    }

    public void CambiarIdiomaIngles()
    {

        if (ingles.isOn)
        {

            VariablesGlobales.idioma = "Inglés";
            castellano.isOn = false;
            if (VariablesGlobales.escena == "#1")
            {

                Image playImg = GameObject.Find("Play").GetComponent<Image>();
                Image optionsImg = GameObject.Find("Options").GetComponent<Image>(); ;
                Image historyImg = GameObject.Find("Modo Historia").GetComponent<Image>(); ;
                Image signImg = GameObject.Find("WAS").GetComponent<Image>(); ;
                Image playImgCastellano = GameObject.Find("Table3D").GetComponent<Image>();
                Image quitImgCastellano = GameObject.Find("ARMode").GetComponent<Image>();
                Image restartImgCastellano = GameObject.Find("MainMenu").GetComponent<Image>();

                playImg.sprite = imgs[7];
                optionsImg.sprite = imgs[8];
                historyImg.sprite = imgs[9];
                signImg.sprite = imgs[10];
                playImgCastellano.sprite = imgs[11];
                quitImgCastellano.sprite = imgs[12];
                restartImgCastellano.sprite = imgs[13];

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
            Image botonB = GameObject.Find("Invocar").GetComponent<Image>();
            Button botonC = botonB.GetComponent<Button>();
            Text textoB = botonC.GetComponentInChildren<Text>();

            if (botonB != null && ingles.isOn == true)
            {
                if (textoB.text == string.Empty)
                {

                    botonB.sprite = imgs[15];

                }
                else
                {

                    botonB.sprite = imgs[17];

                }
            }
        }
        else if (VariablesGlobales.escena == "ARMode")
        {
            Image botonA = GameObject.Find("Invocar").GetComponent<Image>();
            Button botonC = botonA.GetComponent<Button>();
            Text textoA = botonC.GetComponentInChildren<Text>();

            if (botonA != null && ingles.isOn == true)
            {

                if (textoA.text == string.Empty)
                {

                    botonA.sprite = imgs[15];

                }
                else
                {

                    botonA.sprite = imgs[17];

                }

            }
        }
    }

}
