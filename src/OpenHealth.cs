/*
 * Drives a medkit close-up: a click on the hall spot shows the closed medkit, a click on the
 * medkit opens it if KeyHealth.HealthOpened is set, and a click on the surrounding close-up closes
 * it again. While open, the reel item can be picked up once, which adds it to the shared Inventory
 * counters. The static bobinaHealthDel records that pickup across scene loads, so Start removes
 * the reel and the pickup block is skipped. Timed coroutines re-enable colliders half a second
 * after each switch.
 */
using UnityEngine;
using System.Collections;

public class OpenHealth : MonoBehaviour{
	private GameObject HealthClose, HealthOpen, bobina2, map, phone;
	private SpriteRenderer hallren, HealthOpenren, HealthCloseren, bobina2Ren;
	private BoxCollider HealthColid, HealthCloseCol, HealthOpenCol, bobina2Col, mapCol, phoneCol;
	private Transform bobinaTran;
	private AudioSource bobinaAud;
	public static bool bobinaHealthDel;
	private AudioSource ClosedHealth;


	/// <summary>
	/// Requires objects named medkit1, medkit2, bobina2, hallBlur and Phone; their components are
	/// cached before the possible Destroy.
	/// </summary>
	void Start () { 
		HealthClose = GameObject.Find ("medkit1");
		HealthOpen = GameObject.Find ("medkit2");
		bobina2 = GameObject.Find ("bobina2");
		map = GameObject.Find ("hallBlur");
		phone = GameObject.Find ("Phone");
		HealthColid = GetComponent<BoxCollider> ();
		HealthCloseCol = HealthClose.GetComponent<BoxCollider>();
		HealthOpenCol = HealthOpen.GetComponent<BoxCollider>();
		bobina2Col = bobina2.GetComponent<BoxCollider>();
		mapCol = map.GetComponent<BoxCollider>();
		phoneCol = phone.GetComponent<BoxCollider>();
		hallren = GetComponent<SpriteRenderer > ();
		HealthOpenren = HealthOpen.GetComponent<SpriteRenderer> ();
		HealthCloseren = HealthClose.GetComponent<SpriteRenderer> ();
		bobina2Ren = bobina2.GetComponent<SpriteRenderer> ();
		bobinaTran = bobina2.GetComponent<Transform> ();
		bobinaAud = bobina2.GetComponent<AudioSource> ();
		ClosedHealth = HealthClose.GetComponent<AudioSource> ();
		if (bobinaHealthDel)
			Destroy (bobina2);
	}

	void Update () {
		RaycastHit hit;
		// The ray is built every frame but only used on frames with a left-click.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0)){
			// While inventory button 1 is active, clicks on the hall spot do not open the
			// close-up.
			if (!Inventory.buttonInv1) {
				if (HealthColid.Raycast (ray, out hit, 100.0F)) {
					hallren.enabled = false;
					HealthCloseren.enabled = true;
					// The map and phone colliders are turned off too, so clicks on the close-up do
					// not reach them.
					HealthColid.enabled = false;
					Inventory.showInventory = false;
					GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
					mapCol.enabled = false;
					phoneCol.enabled = false;
					StartCoroutine ("Time2");
				}
			}
			if(KeyHealth.HealthOpened){
				if (HealthOpenCol.Raycast (ray, out hit, 100.0F) && !HealthOpenren.enabled) {
					AudioSource aud = GetComponent<AudioSource> ();
					aud.Play ();
					HealthCloseren.enabled = false;
					HealthOpenren.enabled = true;
					// The item is offered only while Inventory.bobinaKol is below 3 and it was not taken.
					if (Inventory.bobinaKol < 3 && !bobinaHealthDel) {
						bobina2Ren.enabled = true;
						bobina2Col.enabled = true;
					}
				}
			}
			if(!KeyHealth.HealthOpened){
				// Plays the locked sound each time the closed medkit is clicked before
				// KeyHealth.HealthOpened is set.
				if (HealthOpenCol.Raycast (ray, out hit, 100.0F) && !HealthOpenren.enabled) {
					ClosedHealth.Play ();
				}
			}

		}
		// Closes the close-up only for clicks that hit the closed-medkit collider but miss the
		// open-medkit one.
		if (Input.GetMouseButtonDown (0) && !HealthOpenCol.Raycast (ray, out hit, 100.0f) && HealthCloseCol.Raycast (ray, out hit, 100.0f)) {
			hallren.enabled = true;
			HealthCloseren.enabled = false;
			HealthOpenren.enabled = false;
			HealthCloseCol.enabled = false;
			HealthOpenCol.enabled = false;
			// Start destroys a reel taken on an earlier visit.
			if (Inventory.bobinaKol < 3 && bobina2 != null) {
				bobina2Ren.enabled = false;
				bobina2Col.enabled = false;
			}
			// Time re-enables the hall, map and phone colliders after 0.5 s, mirroring Time2 on
			// the way in.
			StartCoroutine ("Time");
			GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut34", SendMessageOptions.DontRequireReceiver);
		}
		if(Input.GetMouseButtonDown(0)){
			// Picks up the reel: the item count rises and the reel's slot is the new count, so
			// with two items held bobinaNum becomes 3.
			if (Inventory.bobinaKol < 3 && !bobinaHealthDel) {
				if (bobina2Col.Raycast (ray, out hit, 100.0f)) {
					bobinaAud.Play ();
					bobina2Col.enabled = false;
					StartCoroutine ("Take");
					Inventory.InvetoryObjNum += 1;
					Inventory.bobinaNum = Inventory.InvetoryObjNum;
					Inventory.bobinaInv = true;
					// Setting this blocks a second pickup and makes Start destroy the reel on
					// later visits.
					bobinaHealthDel = true;
				}
			}
		}
	}
	IEnumerator Time () {
		yield return new WaitForSeconds(0.5f);
		HealthColid.enabled = true; 
		phoneCol.enabled = true;
		mapCol.enabled = true;
	}
	IEnumerator Time2 () {
		yield return new WaitForSeconds(0.5f);
		HealthOpenCol.enabled = true;
		HealthCloseCol.enabled = true;
	}
	IEnumerator Take () {
		// crestHit.trigerCrest1 stays false for the whole fade and is set back to true only when
		// it ends.
		crestHit.trigerCrest1 = false;
		bobina2Ren.color = new Color (1, 1, 1, 1);
		float c = -2.58f;
		// About 21 steps of 0.04 s: alpha falls from 1 by 0.05 while y rises from -2.58 by 0.023,
		// reaching about -2.12 on the last step.
		for (float i=1f; i>-0.05f; i-=0.05f) {
			bobina2Ren.color = new Color (1, 1, 1, i);
			yield return new WaitForSeconds(0.04f);
			bobinaTran.position = new Vector3 (8.12f, c, -9.1f);
			c += 0.023f;
		}
		crestHit.trigerCrest1 = true;
	}
} 
