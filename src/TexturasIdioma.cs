/*
 * On every frame, sets the mesh's main texture by language: img[0] for Castellano and img[1] for
 * Inglés. Renderer.material gives this renderer its own copy of the material.
 */
using UnityEngine;

public class TexturasIdioma : MonoBehaviour {

    public Texture2D[] img;

	void Update ()
    {

        if (VariablesGlobales.idioma == "Castellano")
        {
            MeshRenderer mr = GetComponent<MeshRenderer>();
            mr.material.mainTexture = img[0];
        }
        else if (VariablesGlobales.idioma == "Inglés")
        {
            MeshRenderer mr = GetComponent<MeshRenderer>();
            mr.material.mainTexture = img[1];
        }

    }
}
