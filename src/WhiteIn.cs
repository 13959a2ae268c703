/*
 * Fades the screen to white, then hands off to WhiteOut through shared static fields. Setting
 * whitein raises fadeBalance to 1, then starts WhiteOut and increments manchange; killman does the
 * same while setting kill and forcing manchange to 6.
 */
using UnityEngine;

public class WhiteIn : MonoBehaviour {
	
	public float fadeSpeed = 2.5f;
	public static float fadeBalance;
	Texture colorTexture;
	Color fadeColor = Color.white;
	public static int manchange;
	public static bool killman;
	public static bool kill;
	public static bool whitein=false;

	
	void Awake() {
		Texture2D t = new Texture2D(1, 1);
		t.SetPixel(0, 0, Color.white);
		t.Apply();
		colorTexture = t;
		// The static value would otherwise carry over between scenes, so it starts clear here.
		fadeBalance = 0f;
	}
	
	void Start () {}
	
	void Update () {
		
		fadeColor.a = fadeBalance;

		if (whitein) {	
			
				if (fadeBalance < 1) {	
					fadeBalance += Time.deltaTime* fadeSpeed;
				} else {
					whitein = false;
					WhiteOut.whiteout= true;
					manchange++;
				}
			
		}

		if (killman) {	

			kill = true;
			
			if (fadeBalance < 1) {	
				fadeBalance += Time.deltaTime* fadeSpeed;
			} else {
				
				killman=false;
				whitein = false;
				WhiteOut.whiteout= true;
				manchange = 6;
			}

		}
	}
	
	void OnGUI() {

			if (fadeBalance < 1) {
				GUI.depth = -2;
				GUI.color = fadeColor;
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), colorTexture);	
			}
	}

}
