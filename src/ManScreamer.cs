/*
 * Polls WhiteIn.manchange every frame. Values 1 and 2 place the ManDark object at fixed positions
 * and scales. Value 3 triggers the scare once: it hides the controls, removes the man, raises the
 * ManScreamer object into view, plays the sound and sets deadScane2.dead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ManScreamer : MonoBehaviour {

private GameObject manObj;

void Start () {
		manObj = GameObject.FindWithTag("ManDark");
	}

	void Update () {
		if(WhiteIn.manchange == 1){
		manObj.transform.position = new Vector3(3.6f, -3.68f, -1.4f);
		manObj.transform.localScale = new Vector3(0.65f, 0.65f);
		}

		if(WhiteIn.manchange == 2){
		manObj.transform.position = new Vector3(-5.68f, -5.32f, -1.4f);
		manObj.transform.localScale = new Vector3(0.8f, 0.8f);
		}


		if(WhiteIn.manchange == 3){

			GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);

		Destroy (manObj);

		StartCoroutine ("ShowScreamer");
		// Moving the value to 4 closes this branch, so it runs only on the first frame that sees
		// 3.
		WhiteIn.manchange = 4;
		GetComponent<AudioSource>().Play();
		deadScane2.dead = true;
		}
	}

	IEnumerator ShowScreamer () {
		var manScreamer = GameObject.FindWithTag ("ManScreamer");

		float y = -10.14f;
			// y is applied before it is raised, so 20 steps go from -10.14 to -0.0016. The tiny
			// wait resumes on the next frame, so the rise takes about 20 frames.
			for (int i = 0; i < 20; i++) {
				manScreamer.transform.position = new Vector3(0f, y, -1.4f);;
				y += 0.5336f;
				yield return new WaitForSeconds (0.00005f);
			}


		yield break;
	}

}
