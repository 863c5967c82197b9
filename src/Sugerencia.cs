/*
 * Shows a hint image that matches the language, fades it out after Cerrar is called, and then
 * calls Indicacion.Indicar on every frame. When noIndicacionesTabla_1 is false, Awake leaves the
 * image opaque with cerrarSuge set. Otherwise Awake makes it transparent, and Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sugerencia : MonoBehaviour {

    public static Image sr;
    public bool cerrarSuge;
    bool cerrar;
    public Sprite[] imgs;
    float alpha = 1f;
    float speed = 3f;


    void Awake ()
    {
        if (!VariablesGlobales.noIndicacionesTabla_1)
        {
            cerrarSuge = true;
            return;
        }
        else
        {
            alpha = 0f;
            cerrarSuge = false;
            cerrar = false;
            sr = GetComponent<Image>();
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, alpha);
        }
    }

    public void Cerrar()
    {
        cerrar = true;
    }
	
	void Update ()
    {
        sr = GetComponent<Image>();
        if (!VariablesGlobales.noIndicacionesTabla_1)
        {

            if (VariablesGlobales.idioma == "Castellano")
            {
                sr.sprite = imgs[0];
            }
            else if (VariablesGlobales.idioma == "Inglés")
            {
                sr.sprite = imgs[1];
            }

            if (cerrar && cerrarSuge)
            {
                if (alpha > 0)
                {
                    // At speed 3 per second, the fade from 1 to 0 takes about a third of a second,
                    // or about 20 frames at 60 fps.
                    alpha -= speed * Time.deltaTime;
                    sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, alpha);
                }
                else
                {
                    cerrar = false;
                    cerrarSuge = false;
                }
            }
            else if (!cerrar && !cerrarSuge)
            {
                // Reached only after the fade ends, when both flags are false.
                Indicacion buscador = FindObjectOfType<Indicacion>();
                buscador.Indicar();
            }
        }
        
    }
}
