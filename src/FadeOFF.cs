/*
 * Draws the Intro's full-screen picture and fades its alpha from 1 to 0. It then waits timeWait
 * seconds and asks the FadeOut on the same object to reverse the fade. Once the picture is opaque
 * again, it sets load, and FadeOut then loads the menu. IntroScript.Saltar shortens the wait.
 */
using UnityEngine;


public class FadeOFF : MonoBehaviour {

	private int drawDepth = -1000;
	public float alpha = 1.0f;
	public float speed = 0.05f;
	public float timeWait = 6f;
	private int fadeDir = -1;
	public Texture2D pic;
	bool turn;
	public bool load;

	void OnGUI() {
		//FadeOut
		if(alpha > 0f && turn == false){
			alpha += fadeDir * speed * Time.deltaTime;	
			alpha = Mathf.Clamp01(alpha);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
			GUI.depth = drawDepth;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), pic);
		}
		//FadeIn
		else if(alpha < 1f && turn == true){
			alpha += fadeDir * speed * Time.deltaTime;	
			alpha = Mathf.Clamp01(alpha);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
			GUI.depth = drawDepth;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), pic);
		}
		//ChechFadeOut
		else if(alpha <= 0f && turn == false){
			turn = true;
		}
		//CheckFadeIn
		else if(alpha >= 1f && turn == true){
			turn = false;
			load = true;
		}

		if (timeWait > 0 && turn) {
			timeWait -= Time.deltaTime;
		}

		if (turn == true && timeWait <= 0) {
			FadeOut fadeOut = GetComponent<FadeOut> ();
			fadeOut.Fade();
		}
	}

	public float StartFade(int direction) {
		fadeDir = direction;
		return (fadeDir);
	}
}
