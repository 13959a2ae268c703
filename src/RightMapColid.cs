/*
 * Shows a close-up when the hallBlur spot is clicked and hides it on a click on the close-up
 * itself, fading the dark overlay in and out. The note object named list is hidden during the
 * close-up and shown again afterwards only while Inventory.diaryinv is false. The close-up's own
 * collider is enabled only after the fade-in, so it needs a second click to close.
 */
using UnityEngine;
using System.Collections;

public class RightMapColid : MonoBehaviour {
	private BoxCollider RightMapColider, ListColid;
	private SpriteRenderer renderBlur, renderBlur2, ListRender;
	private GameObject BackBlur, BackBlur2, listObj;

	void Start () {
		listObj = GameObject.Find ("list");
		BackBlur = GameObject.Find ("dark");
		BackBlur2 = GameObject.Find ("hallBlur");
		ListColid = listObj.GetComponent<BoxCollider> ();
		RightMapColider = BackBlur2.GetComponent<BoxCollider> ();
		ListRender = listObj.GetComponent<SpriteRenderer> ();
		renderBlur = BackBlur.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// The close-up is this object; its collider and renderer are fetched each frame rather
		// than cached.
		BoxCollider closeUpColider = GetComponent<BoxCollider> ();
		SpriteRenderer renderCloseUp = GetComponent<SpriteRenderer>();
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(RightMapColider.Raycast(ray, out hit, 100.0F)){
				// Turned off so clicks on the close-up do not reopen it; the close branch below
				// turns it back on.
				RightMapColider.enabled = false;
				ListColid.enabled = false;
				ListRender.enabled = false;
				renderCloseUp.enabled = true;
				Inventory.showInventory = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
				StartCoroutine ("Poster");

			}
		}

		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(closeUpColider.Raycast(ray, out hit, 100.0F)){
				closeUpColider.enabled = false;
				RightMapColider.enabled = true;
				if (!Inventory.diaryinv) {
				ListRender.enabled = true;
				ListColid.enabled = true;
				}
				renderCloseUp.enabled = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut34", SendMessageOptions.DontRequireReceiver);
				StartCoroutine ("PosterOff");
			}
		}
	}
	IEnumerator Poster () {
		// The wait is far shorter than a frame, so the alpha climbs about one 0.05 step per frame,
		// roughly 16 steps, toward 0.8.
		for (float i=0; i<0.8f; i+=0.05f) {
			yield return new WaitForSeconds(0.0005f);
			renderBlur.color = new Color (1, 1, 1, i);
		}
		// Enabling this only after the fade keeps the close-up from closing until the overlay is
		// in place.
		BoxCollider map = GetComponent<BoxCollider> ();
		map.enabled = true;
	}
	IEnumerator PosterOff () {
		// Starts at 0.8, the level Poster reaches, and lowers the alpha by 0.05 about once per
		// frame.
		for (float i=0.8f; i>0; i-=0.05f) {
			yield return new WaitForSeconds(0.0005f);
			renderBlur.color = new Color (1, 1, 1, i);
		}
	}
}
