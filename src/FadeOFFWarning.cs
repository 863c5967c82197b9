/*
 * Draws a full-screen picture and fades its alpha from 1 to 0. It then waits about six seconds and
 * asks the FadeOutWarning on the same object to reverse the fade. Once the picture is opaque
 * again, it sets load, and FadeOutWarning then changes the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class FadeOFFWarning : MonoBehaviour {

	private int drawDepth = -1000;
	public float alpha = 1.0f;
	public float speed = 0.05f;
	private float timeWait = 6f;
	private int fadeDir = -1;
	public Texture2D pic;
	bool turn;
	public bool load;

	void OnGUI() {
		//FadeOut
		if(alpha > 0f && turn == false){
			// The alpha moves by speed per second of summed deltaTime, so at the default 0.05 a
			// full fade takes about 1 / 0.05 = 20 s.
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
			// Reaching 0 starts the countdown below, and later calls from FadeOutWarning.Fade
			// switch fadeDir to +1.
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
			FadeOutWarning fadeOut = GetComponent<FadeOutWarning> ();
			fadeOut.Fade();
		}
	}

	public float StartFade(int direction) {
		fadeDir = direction;
		return (fadeDir);
	}
}
