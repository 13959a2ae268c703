/*
 * Lowers the shared WhiteIn.fadeBalance back to 0 while whiteout is set, and draws a full-screen
 * white overlay at that alpha on every GUI pass.
 */
using UnityEngine;

public class WhiteOut : MonoBehaviour {
	
	public static bool whiteout;
	public float fadeSpeed = 1.5f;
	public float fadeBalance;
	Texture colorTexture;
	Color fadeColor = Color.white;

	
	void Start () {

		Texture2D t = new Texture2D(1, 1);
		t.SetPixel(0, 0, Color.white);
		t.Apply();
		colorTexture = t;
	}

	void Update () {
		
		fadeColor.a = WhiteIn.fadeBalance;
		
		if (whiteout) {
			
			if (WhiteIn.fadeBalance > 0) {
				WhiteIn.fadeBalance -= Time.deltaTime* fadeSpeed;
			} else {
				whiteout = false;
			}
		}
	}
	
	void OnGUI() {

			GUI.depth = -2;
			GUI.color = fadeColor;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), colorTexture);	

	}
}
