/*
 * Switches the attic between its normal view and a close-up hole view on left clicks. Clicking the
 * hole collider (ignored while AtticStolbs.WormScreamer is set) hides the controls, inventory,
 * attic sprites and attic colliders, shows the hole sprites and, until gone is set and while the
 * worm lives, plays the manGone animation and sound. Clicking the hole2 collider reverses this and
 * sets gone. Each switch starts a half-second coroutine that re-enables the colliders for the next
 * switch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AtticHole : MonoBehaviour {

	/// <summary>
	/// Static, so it outlives this component; once set, manGone is no longer shown when the hole
	/// view opens.
	/// </summary>
	public static bool gone;
	private SpriteRenderer DarkAtticRen;
	private SpriteRenderer LightAtticRen;
	private SpriteRenderer HoleRen;
	private SpriteRenderer Hole2Ren;
	private SpriteRenderer manGoneRen;
	private BoxCollider HoleCol;
	private BoxCollider Hole2Col;
	private BoxCollider showStolbsCol;
	private BoxCollider deadRosieCol;
	private BoxCollider axeCol;
	private AudioSource ManRunAudio;
	private Animator manGoneAnim;

	void Start () {

		ManRunAudio = GameObject.Find ("manGone").GetComponent<AudioSource> ();

		DarkAtticRen = GameObject.Find ("attic1").GetComponent<SpriteRenderer> ();
		LightAtticRen = GameObject.Find ("attic2").GetComponent<SpriteRenderer> ();
		HoleRen = GameObject.Find ("hole").GetComponent<SpriteRenderer> ();
		Hole2Ren = GameObject.Find ("hole2").GetComponent<SpriteRenderer> ();
		manGoneRen = GameObject.Find ("manGone").GetComponent<SpriteRenderer> ();

		deadRosieCol = GameObject.Find ("attic1").GetComponent <BoxCollider> ();
		HoleCol = GameObject.Find ("hole").GetComponent<BoxCollider> ();
		Hole2Col = GameObject.Find ("hole2").GetComponent<BoxCollider> ();
		showStolbsCol = GameObject.Find ("attic2").GetComponent<BoxCollider> ();
		axeCol = GameObject.Find ("axe_1").GetComponent<BoxCollider> ();

		manGoneAnim = GameObject.Find ("manGone").GetComponent<Animator>();
		// Kept off so the manGone animation starts only when the hole view opens with the man
		// shown.
		manGoneAnim.enabled = false;
	}

	void Update () {

		if (Input.GetMouseButtonDown (0)) {

			RaycastHit hit;

			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// The ray from the camera through the cursor is tested against the hole collider
			// alone, up to 100 units away.
			if (HoleCol.Raycast (ray, out hit, 100.0f) && AtticStolbs.WormScreamer == false) {

				Inventory.showInventory = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);

				// Colliders behind the close-up are switched off so clicks in the hole view cannot
				// reach them; Wait2 turns them back on.
				HoleCol.enabled = false;
				showStolbsCol.enabled = false;
				deadRosieCol.enabled = false;
				axeCol.enabled = false;

				DarkAtticRen.enabled = false;
				LightAtticRen.enabled = false;

				HoleRen.enabled = true;
				Hole2Ren.enabled = true;

				if (gone == false && AtticStolbs.WormDead == false) {
					manGoneRen.enabled = true;
					manGoneAnim.enabled = true;

					ManRunAudio.Play ();
				}

				StartCoroutine ("Wait");
			}

			if (Hole2Col.Raycast (ray, out hit, 100f)) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);

				Hole2Col.enabled = false;

				manGoneRen.enabled = false;

				gone = true;

				// These two conditions are exact opposites, so one always applies. Without the
				// flashlight and with the worm alive, both attic sprites show. Otherwise only
				// attic2 shows.
				if (Inventory.flashLightOn == false && AtticStolbs.WormDead == false) {
					DarkAtticRen.enabled = true;
					LightAtticRen.enabled = true;
				}

				if (Inventory.flashLightOn == true || AtticStolbs.WormDead == true) {
					DarkAtticRen.enabled = false;
					LightAtticRen.enabled = true;
				}

				HoleRen.enabled = false;
				Hole2Ren.enabled = false;

				StartCoroutine ("Wait2");
			}
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds (0.5f);

		Hole2Col.enabled = true;
	}


	IEnumerator Wait2()
	{
		yield return new WaitForSeconds (0.5f);

		HoleCol.enabled = true;

		// With the flashlight off, showStolbsCol, deadRosieCol and axeCol stay disabled after the
		// hole view closes.
		if (Inventory.flashLightOn == true) {

			if (AtticStolbs.WormDead == false)
			{
				showStolbsCol.enabled = true;
				deadRosieCol.enabled = true;
			}

			if (Inventory.axeInv == false && runMan.runManDead == false) {
				axeCol.enabled = true;
			}
		}
	}
}
