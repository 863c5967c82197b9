/*
 * Shows a language-specific title image once per run and then fades it out. Start picks the sprite
 * from VariablesGlobales.idioma. Update waits, fades the alpha, then sets imagenInicial so later
 * loads hide the image at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Title : MonoBehaviour
{
    /// <summary>
    /// Index 0 is the Spanish title and index 1 the English one.
    /// </summary>
    public Sprite[] imgs;
    Image title;
    float alpha = 1f;
    float temp = 10f;

    void Awake()
    {
        title = GetComponent<Image>();
    }

    void Start()
    {

        if (VariablesGlobales.imagenInicial == false)
        {
            if (VariablesGlobales.idioma == "Castellano")
            {
                title.color = new Color(title.color.r, title.color.g, title.color.b, alpha);
                title.sprite = imgs[0];

            }
            else if (VariablesGlobales.idioma == "Inglés")
            {

                title.color = new Color(title.color.r, title.color.g, title.color.b, alpha);
                title.sprite = imgs[1];

            }
        }
        else
        {

            title.enabled = false;

        }

    }

    void Update()
    {

        if (VariablesGlobales.imagenInicial == false)
        {
            // temp drops by half of deltaTime, so its starting 10 gives about 20 seconds at full
            // opacity. Then alpha falls from 1 to 0 in about 1 second.
            if (temp > 0)
            {
                temp -= Time.deltaTime / 2f;

            }
            else if (alpha > 0)
            {

                alpha -= Time.deltaTime;
                title.color = new Color(title.color.r, title.color.g, title.color.b, alpha);

            }
            else
            {

                title.enabled = false;
                VariablesGlobales.imagenInicial = true;

            }
        }
        else
        {

            title.enabled = false;

        }
    }

}
