/*
 * Draws a full-screen black texture in OnGUI using fadeBalance as its alpha. While the static
 * blackin flag is set, Update raises that alpha by fadeSpeed per second and clears the flag once
 * it reaches 1.
 */
using UnityEngine;

public class BlackInLong : MonoBehaviour {
  public static bool blackin;
  Texture colorTexture;
	public static float fadeBalance;

	public float fadeSpeed = 0.25f;
	Color fadeColor = Color.black;

  void Awake (){
    var colorTexture2D = new Texture2D (1, 1);
    colorTexture2D.SetPixel (0, 0, Color.black);
    colorTexture2D.Apply ();
    colorTexture = colorTexture2D;
    fadeBalance = 0f;
  }

  void Start () {
  }
  
  void Update (){
  	fadeColor.a = fadeBalance;
    if(blackin){
      if (fadeBalance < 1f){
        // At the default 0.25, going from clear to full black takes about 4 s.
        fadeBalance += Time.deltaTime * fadeSpeed;
      }
      else{
        blackin = false;
      }
    }   
  }
	
	void OnGUI (){
		GUI.depth = -2;
		GUI.color = fadeColor;
		GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), colorTexture);
	}
}
