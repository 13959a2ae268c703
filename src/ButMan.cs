/*
 * Sets up a scene when it starts. On screens whose width-to-height ratio is under 1.4 it zooms the
 * orthographic camera out and moves two corner buttons. It plays a falling-piano sound only while
 * a static flag is unset. It then sends the control panel a narration text and two labeled
 * choices, in the language chosen by Inventory.lang and worded by whether crestcoliderman.mangone
 * is set. Screamer is a separate coroutine: it plays the man's animation, waits seven seconds,
 * hides the controls, sets deadScane2.dead and plays a scream.
 */
using UnityEngine;
using System.Collections;

public class ButMan : MonoBehaviour {
	// Use this for initialization
	void Start () {
// The cast to float keeps this from being integer division. A 1024x768 screen gives 1.33 and takes
// this branch, while 1920x1080 gives 1.78 and keeps the scene's defaults.
if (((float)Screen.width / Screen.height) < 1.4f){
GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
RectTransform MenuBut = GameObject.Find("MenuBut").GetComponent<RectTransform>();
// Only anchorMin is changed, which lifts each button's lower edge to 88.5% of the screen height;
// anchorMax is left as it is.
MenuBut.anchorMin = new Vector2(0f, 0.885f);
RectTransform BagBut = GameObject.Find("BagBut").GetComponent<RectTransform>();
BagBut.anchorMin = new Vector2(0.9f, 0.885f);
}

// pianotriger2 is static, so it outlives this object; once it is set here, later runs of Start
// skip the sound.
if (!Inventory.pianotriger2){
	        AudioSource drop = GameObject.Find("piano_drop").GetComponent<AudioSource>();
		drop.Play();
		Inventory.pianotriger2 = true;
	}

// Each array is passed as the single argument of one BroadcastMessage. Slot 0 holds the button
// label and slot 1 the scene name. For a lang value outside 1–4, slot 0 stays null.
object[] value3 = new object[2]; 
object[] value4 = new object[2];
if (Inventory.lang == 1){
if (!crestcoliderman.mangone){
	value3[0] = "Окликнуть мужчину";
}
if (crestcoliderman.mangone)
{
value3[0] = "Пройти дальше";
}
	value4[0] = "К развилке";
	if (!crestcoliderman.mangone){
	GameObject.Find("ContrlPanel").BroadcastMessage("changeText","На другом конце длинной тропы вы замечаете силуэт мужчины. Он покачивается, слышен неразборчивый шепот. Может быть это оптическая иллюзия, но отсюда, возникает такое ощущение, что у мужчины нет рук.", SendMessageOptions.DontRequireReceiver);
	} else {
	GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Мужчины больше нет, проход открыт.", SendMessageOptions.DontRequireReceiver);
	}
}
if (Inventory.lang == 2){
if (!crestcoliderman.mangone){
	value3[0] = "Hail the man";
}
if (crestcoliderman.mangone){
value3[0] = "Go Forth";
}
	value4[0] = "Back to glade";
if (!crestcoliderman.mangone){
	GameObject.Find("ContrlPanel").BroadcastMessage("changeText","On the other side of the pass you see a dark man. He is shaking. Maybe it's just an optical illusion, but it looks like he has no hands.", SendMessageOptions.DontRequireReceiver);
}	else {
GameObject.Find("ContrlPanel").BroadcastMessage("changeText","The dark man’s gone. The pass is clear now.", SendMessageOptions.DontRequireReceiver);
}
}
if (Inventory.lang == 3){
if (!crestcoliderman.mangone){
	value3[0] = "Héler l'homme";
}
if (crestcoliderman.mangone){
value3[0] = "Aller tout droit";
}
	value4[0] = "Revenir dans la forêt";
if (!crestcoliderman.mangone){
	GameObject.Find("ContrlPanel").BroadcastMessage("changeText","De l'autre côté du chemin tu remarques un homme sombre. Il tremble. Peut-être que c'est juste une illusion d'optique mais on dirait qu'il n'a pas de mains.", SendMessageOptions.DontRequireReceiver);
}	else {
GameObject.Find("ContrlPanel").BroadcastMessage("changeText","L'homme a disparu. La voie est libre maintenant.", SendMessageOptions.DontRequireReceiver);
}
}
if (Inventory.lang == 4){
if (!crestcoliderman.mangone){
	value3[0] = "Anruf Mann";
}
if (crestcoliderman.mangone){
value3[0] = "Gahan geradeaus";
}
	value4[0] = "Zurück auf die Gabel";
if (!crestcoliderman.mangone){
	GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Am anderen Ende des langen Weges bemerken Sie eine Silhouette eines Mannes. Er wankt, hörbar Flüstern. Vielleicht ist es eine optische Täuschung, aber es ist ein Gefühl, dass der Mann keine Hände hat.", SendMessageOptions.DontRequireReceiver);
}	else {
	GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Männer sind nicht mehr, der Durchgang ist offen.", SendMessageOptions.DontRequireReceiver);
}
}
	// The scene names are the same for every language, so they are filled after all the language
	// branches.
	value3[1] = "Scane8";
	value4[1] = "Scane1";
	// DontRequireReceiver stops these calls from logging an error when no object under ContrlPanel
	// has the method.
	GameObject.Find("ContrlPanel").BroadcastMessage("showBut3",value3, SendMessageOptions.DontRequireReceiver);
	GameObject.Find("ContrlPanel").BroadcastMessage("showBut4",value4, SendMessageOptions.DontRequireReceiver);
}
	

/// <summary>
/// ManAnim is destroyed in the same frame the man's animation starts. The control hiding, death
/// flag and scream come only after the seven-second wait, so stopping the coroutine earlier skips
/// them.
/// </summary>
IEnumerator Screamer () {
	GameObject.Find ("man").GetComponent<Animation>().Play();
	Destroy(GameObject.Find("ManAnim"));
	yield return new WaitForSeconds (7f);
	GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
	deadScane2.dead = true;
	GameObject.Find("man_screamer2").GetComponent<AudioSource>().Play ();
}

}
