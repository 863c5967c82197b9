/*
 * Every frame, finds three buttons by name and gives them sprites for the current
 * VariablesGlobales.idioma. Table3D gets a pressed sprite, while ARMode and MainMenu get
 * highlighted sprites. All three objects must exist in the scene while this runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CambioBotones : MonoBehaviour {

	public Sprite[] s3d;
	public Sprite[] sar;
	public Sprite[] smain;

	void Update(){
		// Index 0 of each array serves "Castellano" and index 1 serves "Inglés". Any other value
		// leaves the buttons unchanged.
		if (VariablesGlobales.idioma == "Castellano") {
			Button botonTotal = GameObject.Find ("Table3D").GetComponent<Button>();
			Button botonAR = GameObject.Find ("ARMode").GetComponent<Button>();
			Button botonMain = GameObject.Find ("MainMenu").GetComponent<Button>();

			// Each new SpriteState has only one sprite set. Assigning it replaces the button's
			// whole sprite state, so the other states go back to none.
			SpriteState ss = new SpriteState();
			SpriteState ss1 = new SpriteState();
			SpriteState ss2 = new SpriteState();

			ss.pressedSprite = s3d [0];
			ss1.highlightedSprite = sar [0];
			ss2.highlightedSprite = smain [0];

			botonTotal.spriteState = ss;
			botonAR.spriteState = ss1;
			botonMain.spriteState = ss2;
		} else if (VariablesGlobales.idioma == "Inglés") {
			Button botonTotal = GameObject.Find ("Table3D").GetComponent<Button>();
			Button botonAR = GameObject.Find ("ARMode").GetComponent<Button>();
			Button botonMain = GameObject.Find ("MainMenu").GetComponent<Button>();

			SpriteState ss = new SpriteState();
			SpriteState ss1 = new SpriteState();
			SpriteState ss2 = new SpriteState();

			ss.pressedSprite = s3d [1];
			ss1.highlightedSprite = sar [1];
			ss2.highlightedSprite = smain [1];

			botonTotal.spriteState = ss;
			botonAR.spriteState = ss1;
			botonMain.spriteState = ss2;
		}
	}
}
