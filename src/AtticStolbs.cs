/*
 * Runs an attic scene with a six-pillar puzzle, a timed portal encounter and a key pickup.
 * Clicking the dark attic zooms the camera in; each pillar then cycles through three child sprites
 * per click, and when the right six sprites show, the camera zooms out while a worm animation and
 * PortalLoopCor start. Shooting the portal head with the active gun before PortalLoopCor's timer
 * runs out kills the worm; otherwise that coroutine sets deadScane2.dead. Clicking the dead worm
 * fades in an overlay and reveals a key that goes into Inventory. The private zoom and stolb
 * fields gate which clicks Update accepts, and the public static flags keep their values when the
 * scene reloads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AtticStolbs : MonoBehaviour {

	/// <summary>
	/// Click lock shared by all six pillars: 0 lets a click rotate a pillar, a rotation sets it to
	/// 1, and that pillar's Wait coroutine sets it back to 0 after 0.2 s. While it is 1, a click on
	/// another pillar plays its sound and disables its collider but rotates nothing. The solved
	/// branch leaves it at 1.
	/// </summary>
	private int stolb;
	/// <summary>
	/// 0 is zoomed out, 1 while ZOOMplus runs and 2 once zoomed in; ZOOMminas sets it back to 0.
	/// Update only accepts clicks at 0 or 2, so clicks during the zoom-in are ignored.
	/// </summary>
	private int zoom;

	/// <summary>
	/// True from puzzle solved until the worm is shot; while true, ZOOMminas leaves the attic
	/// collider disabled so the puzzle cannot be reopened.
	/// </summary>
	public static bool WormScreamer = false;
	/// <summary>
	/// Static, so it survives a scene reload; once true, Start resumes the portal loop animation
	/// and Update skips the portal click checks.
	/// </summary>
	public static bool WormDead = false;
	public static bool DingDong = false;

	GameObject DarkAttic; BoxCollider DarkAtticCol;
	GameObject CameraObj; Camera CameraCam; Transform CameraTran;

	/// <summary>
	/// icon1 to icon6 are the pillars; for pillar N, iconN1, iconN2 and iconN3 are its three child
	/// sprites, of which one is expected to be visible.
	/// </summary>
	GameObject icon1; GameObject icon2; GameObject icon3; GameObject icon4; GameObject icon5; GameObject icon6;
	GameObject icon11; GameObject icon21; GameObject icon31; GameObject icon41; GameObject icon51; GameObject icon61;
	GameObject icon12; GameObject icon22; GameObject icon32; GameObject icon42; GameObject icon52; GameObject icon62;
	GameObject icon13; GameObject icon23; GameObject icon33; GameObject icon43; GameObject icon53; GameObject icon63;
	BoxCollider icon1Col; BoxCollider icon2Col; BoxCollider icon3Col; BoxCollider icon4Col; BoxCollider icon5Col; BoxCollider icon6Col;

	/// <summary>
	/// Only two sources are used: pillars 1, 4 and 6 play stoneAud1, pillars 2, 3 and 5 play
	/// stoneAud2.
	/// </summary>
	AudioSource stoneAud1; AudioSource stoneAud2;

	SpriteRenderer icon11Ren; SpriteRenderer icon21Ren; SpriteRenderer icon31Ren; SpriteRenderer icon41Ren; SpriteRenderer icon51Ren; SpriteRenderer icon61Ren;
	SpriteRenderer icon12Ren; SpriteRenderer icon22Ren; SpriteRenderer icon32Ren; SpriteRenderer icon42Ren; SpriteRenderer icon52Ren; SpriteRenderer icon62Ren;
	SpriteRenderer icon13Ren; SpriteRenderer icon23Ren; SpriteRenderer icon33Ren; SpriteRenderer icon43Ren; SpriteRenderer icon53Ren; SpriteRenderer icon63Ren;

	BoxCollider Hole2Col; GameObject Hole2;

	Animation PortalLoopAnim;
	SpriteRenderer deadworm;
	SpriteRenderer deadworm2;
	BoxCollider WormStartCol;
	BoxCollider deadRossyCol;

	BoxCollider deadwormCol;
	BoxCollider keyTakeCol;
	SpriteRenderer keyTakeRen;
	SpriteRenderer BlurRen;

	void Start (){

		//finds

		DarkAttic = GameObject.Find ("attic2");
		// GameObject.Find returns null for a missing or inactive object, so every lookup here must
		// succeed or the GetComponent call after it throws.
		CameraObj = GameObject.Find ("Main Camera");
		Hole2 = GameObject.Find ("hole3");
		DarkAtticCol = DarkAttic.GetComponent<BoxCollider> ();
		Hole2Col = Hole2.GetComponent<BoxCollider> ();
		CameraTran = CameraObj.GetComponent<Transform> ();
		CameraCam = CameraObj.GetComponent<Camera> ();

		deadworm = GameObject.Find ("dead_worm1").GetComponent<SpriteRenderer>();
		deadworm2 = GameObject.Find ("dead_worm2").GetComponent<SpriteRenderer>();
		deadwormCol = GameObject.Find ("dead_worm1").GetComponent<BoxCollider>();
		deadRossyCol = GameObject.Find ("attic1").GetComponent<BoxCollider>();
		keyTakeCol = GameObject.Find ("demon_key").GetComponent<BoxCollider>();
		keyTakeRen = GameObject.Find ("demon_key").GetComponent<SpriteRenderer>();
		BlurRen = GameObject.Find ("dark").GetComponent<SpriteRenderer> ();

		icon1 = GameObject.Find ("icon1"); icon2 = GameObject.Find ("icon2"); icon3 = GameObject.Find ("icon3"); icon4 = GameObject.Find ("icon4"); icon5 = GameObject.Find ("icon5"); icon6 = GameObject.Find ("icon6");

		// The "parent/child" paths find each pillar's sprite children; the child names differ
		// between pillars 1-3 and 4-6.
		icon11 = GameObject.Find ("icon1/203_icon"); icon21 = GameObject.Find ("icon2/203_icon"); icon31 = GameObject.Find ("icon3/203_icon"); icon41 = GameObject.Find ("icon4/obed_icon"); icon51 = GameObject.Find ("icon5/obed_icon"); icon61 = GameObject.Find ("icon6/obed_icon");
		icon12 = GameObject.Find ("icon1/202_icon"); icon22 = GameObject.Find ("icon2/202_icon"); icon32= GameObject.Find ("icon3/202_icon"); icon42 = GameObject.Find ("icon4/janitors_icon"); icon52 = GameObject.Find ("icon5/janitors_icon"); icon62 = GameObject.Find ("icon6/janitors_icon");
		icon13 = GameObject.Find ("icon1/201_icon"); icon23 = GameObject.Find ("icon2/201_icon"); icon33 = GameObject.Find ("icon3/201_icon"); icon43 = GameObject.Find ("icon4/bath_icon"); icon53 = GameObject.Find ("icon5/bath_icon"); icon63 = GameObject.Find ("icon6/bath_icon");

		icon1Col = icon1.GetComponent<BoxCollider> (); icon2Col = icon2.GetComponent<BoxCollider> (); icon3Col = icon3.GetComponent<BoxCollider> (); icon4Col = icon4.GetComponent<BoxCollider> (); icon5Col = icon5.GetComponent<BoxCollider> (); icon6Col = icon6.GetComponent<BoxCollider> ();

		stoneAud1 = icon1.GetComponent<AudioSource> (); stoneAud2 = icon2.GetComponent<AudioSource> ();
		          
		icon11Ren = icon11.GetComponent<SpriteRenderer> (); icon21Ren = icon21.GetComponent<SpriteRenderer> (); icon31Ren = icon31.GetComponent<SpriteRenderer> (); icon41Ren = icon41.GetComponent<SpriteRenderer> (); icon51Ren = icon51.GetComponent<SpriteRenderer> (); icon61Ren = icon61.GetComponent<SpriteRenderer> ();

		icon12Ren = icon12.GetComponent<SpriteRenderer>(); icon22Ren = icon22.GetComponent<SpriteRenderer>(); icon32Ren = icon32.GetComponent<SpriteRenderer>(); icon42Ren = icon42.GetComponent<SpriteRenderer>(); icon52Ren = icon52.GetComponent<SpriteRenderer>(); icon62Ren = icon62.GetComponent<SpriteRenderer>();

		icon13Ren = icon13.GetComponent<SpriteRenderer>(); icon23Ren = icon23.GetComponent<SpriteRenderer>(); icon33Ren = icon33.GetComponent<SpriteRenderer>(); icon43Ren = icon43.GetComponent<SpriteRenderer>(); icon53Ren = icon53.GetComponent<SpriteRenderer>(); icon63Ren = icon63.GetComponent<SpriteRenderer>();

		PortalLoopAnim = GameObject.Find ("PortalLoop").GetComponent<Animation> ();
		WormStartCol = GameObject.Find ("Head2").GetComponent<BoxCollider>();

		//when portal used
		if (WormDead == true) {
			// With WormDead still true from an earlier run, the portal keeps looping on reload
			// without replaying the puzzle.
			PortalLoopAnim.Play ("PortalLoop");
		} 

	}

	/// <summary>
	/// Runs every frame. The winning combination is icon13, icon22, icon31, icon43, icon51 and
	/// icon62 all shown. The stolb == 0 test waits until the last click's Wait coroutine has reset
	/// stolb. This branch then sets stolb to 1, stops any Wait still pending from a quick second click
	/// and disables every pillar collider, so no Wait runs again, stolb stays 1, and the solution
	/// fires only once.
	/// </summary>
	void Update () {
		//attick puzzle
		if (icon13Ren.enabled == true && icon22Ren.enabled == true && icon31Ren.enabled == true && icon43Ren.enabled == true && icon51Ren.enabled == true && icon62Ren.enabled == true && stolb == 0) {

			// Disabling the exit hole keeps a click in the zoomed view from also starting a second
			// zoom-out.
			Hole2Col.enabled = false;
			stolb = stolb + 1;
			StopCoroutine ("Wait"); StopCoroutine ("Wait2"); StopCoroutine ("Wait3"); StopCoroutine ("Wait4"); StopCoroutine ("Wait5"); StopCoroutine ("Wait6");
			icon1Col.enabled = false; icon2Col.enabled = false; icon3Col.enabled = false; icon4Col.enabled = false; icon5Col.enabled = false; icon6Col.enabled = false;
			GameObject.Find ("WormAnim").GetComponent<Animation> ().Play ("wormAnim");
			WormScreamer = true;
			DarkAtticCol.enabled = false;
			GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowBag", SendMessageOptions.DontRequireReceiver);

			// WormScreamer is already true here, so ZOOMminas returns zoom to 0 but keeps
			// DarkAtticCol disabled.
			StartCoroutine ("ZOOMminas");
			StartCoroutine ("PortalLoopCor");
		} 

		//when ticking in attick zoom
		if (Input.GetMouseButtonDown (0) && zoom == 0) {
			// Clicks here need zoom 0, so they cover the portal, the dead worm, the key and
			// entering the attic.
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			//portal mechanics
			if (WormDead == false) { 
				//check when tuch portal
				if (WormStartCol.Raycast (ray, out hit, 100.0F) && Inventory.gunActive == false && Inventory.gunInv == true && Inventory.gunNum == Inventory.InvetoryObjPick) {

					AudioSource WormCollideSound = GameObject.Find ("WormRight").GetComponent<AudioSource> ();
					WormCollideSound.Play ();
				}
				//check when use gun
				if (WormStartCol.Raycast (ray, out hit, 100.0F) && Inventory.gunActive == true && Inventory.gunInv == true && Inventory.gunNum == Inventory.InvetoryObjPick) {

					//disable portal and screamer
					WormScreamer = false;
					// Clearing these buttons and the selected item empties the current inventory
					// selection after the shot.
					Inventory.buttonInv2 = false;
					Inventory.buttonInv3 = false;
					Inventory.buttonInv4 = false;
					Inventory.InvetoryObjPick = 0;

					AudioSource WormSoundEnd = GameObject.Find ("WormEnd").GetComponent<AudioSource> ();
					WormSoundEnd.Play ();

					AudioSource PortalLoop = GameObject.Find ("Head2").GetComponent<AudioSource> ();
					PortalLoop.Stop ();
					DingDong = true; 
					Inventory.gunActive = false;

					// PortalLoopCor tests this field for null before its timed death, so nulling
					// it here is what cancels that death.
					WormStartCol = null;
					//kill worm
					WhiteIn.whitein = true;
					WormDead = true;
					// Destroying the animated worm and enabling the dead sprites swaps in the
					// corpse, whose collider starts the key sequence below.
					Destroy (GameObject.Find ("WormAnim"));
					deadworm.enabled = true;
					deadworm2.enabled = true;
					deadwormCol.enabled = true;
					deadRossyCol.enabled = false;
					AtticHole.gone = true;

					Image menuButRen = GameObject.Find ("MenuBut").GetComponent<Image>();
					Button menuButCol = GameObject.Find ("MenuBut").GetComponent<Button>();
					GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);
					menuButRen.enabled = true;
					menuButCol.enabled = true;

					StartCoroutine ("snakedown");

					// Inventory.lang picks one of four texts; any other value shows no message.
					if (Inventory.lang == 1) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы стреляете в чудище, оно падает на пол. На шее у него вы замечаете что-то блестящее.", SendMessageOptions.DontRequireReceiver);}
					if (Inventory.lang == 2) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A loud shot. The creature falls down as you shoot it. You notice that something hangs on its neck.", SendMessageOptions.DontRequireReceiver);}
					if (Inventory.lang == 3) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tir assourdissant. La créature s'écroule dès que tu as tiré. Tu a remarqué que quelque chose est accroché à son cou.", SendMessageOptions.DontRequireReceiver);}
					if (Inventory.lang == 4) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie schießen die Monster, es auf den Boden fällt. Man merkt, etwas glänzend auf den Hals.", SendMessageOptions.DontRequireReceiver);}

				}
			}

			//check when tuch chtob otkru4it
			if (deadwormCol.Raycast (ray, out hit, 100.0F)) {
				// Disabling its own collider makes the corpse respond once; StartBlur later
				// enables the key collider, so the key cannot be taken before the fade ends.
				deadwormCol.enabled = false;
				deadworm.enabled = false;
				deadworm2.enabled = true;
				AudioSource deadwormAud = GameObject.Find ("dead_worm1").GetComponent<AudioSource> ();
				deadwormAud.Play ();
				Inventory.showInventory = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
				StartCoroutine ("StartBlur");
			}

			if (keyTakeCol.Raycast (ray, out hit, 100.0F)) {
				keyTakeCol.enabled = false;
				AudioSource keyakPickAudio = GameObject.Find ("demon_key").GetComponent<AudioSource> ();
				keyakPickAudio.Play ();
				Inventory.keyWoods = true;
				// The key takes the next inventory slot number; with two items held,
				// InvetoryObjNum becomes 3 and keyWoodsNum records 3.
				Inventory.InvetoryObjNum = Inventory.InvetoryObjNum + 1;
				Inventory.keyWoodsNum = Inventory.InvetoryObjNum;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver); 
				StartCoroutine ("StopBlur");
			}

			//check when tuch attick enable tuchpuzzle mode
			if (DarkAtticCol.Raycast (ray, out hit, 100.0F)) {
				// zoom goes from 0 to 1 at once, so further clicks are ignored until ZOOMplus
				// finishes and sets it to 2.
				zoom = zoom + 1;
				Inventory.showInventory = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
				StartCoroutine ("ZOOMplus");		
			}

		}

		//attick puzzle
		if (Input.GetMouseButtonDown (0) && zoom == 2) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			// Exits only when the click hits the hole and misses the attic collider; the second
			// Raycast reuses hit, whose value is not read.
			if (Hole2Col.Raycast (ray, out hit, 100.0F) && DarkAtticCol.Raycast (ray, out hit, 100.0F) == false) {

				Hole2Col.enabled = false;

				GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);

 				// The attic collider is disabled during the zoom-out and re-enabled by ZOOMminas
 				// at the end, unless the worm is active.
 				DarkAtticCol.enabled = false;

				StartCoroutine ("ZOOMminas");
			}
		}

		// The hole check above can start ZOOMminas in this same frame, but zoom stays 2 until that
		// coroutine ends, so pillar clicks are still tested here.
		if (Input.GetMouseButtonDown (0) && zoom == 2) {
			//poisk tuchom po ramke
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			//tap affect

			if (icon1Col.Raycast (ray, out hit, 100.0F)) {

				stoneAud1.Play ();
				// Disabling the collider blocks repeat clicks on this pillar until Wait re-enables
				// it 0.2 s later.
				icon1Col.enabled = false;
				// The three checks run in order, and the first match sets stolb to 1, so a later
				// check that sees the newly shown sprite does nothing. From sprite 1: the first
				// check shows sprite 2 and sets stolb 1; the second check finds sprite 2 shown but
				// stolb 1 and skips. Without the lock one click would wrap 1→2→3→1. If no sprite
				// is visible, nothing changes.
				if (icon11Ren.enabled == true && stolb == 0) {
					icon11Ren.enabled = false;
					icon12Ren.enabled = true;
					icon13Ren.enabled = false;
					stolb = stolb + 1;
				}
				if (icon12Ren.enabled == true && stolb == 0) {
					icon11Ren.enabled = false;
					icon12Ren.enabled = false;
					icon13Ren.enabled = true;
					stolb = stolb + 1;
				}
				if (icon13Ren.enabled == true && stolb == 0) {
					icon11Ren.enabled = true;
					icon12Ren.enabled = false;
					icon13Ren.enabled = false;
					stolb = stolb + 1;
				}
				StartCoroutine ("Wait");

			}
			// Pillars 2 to 6 repeat pillar 1's cycle, each with its own collider, sprites and Wait
			// coroutine.
			if (icon2Col.Raycast (ray, out hit, 100.0F)) {
				stoneAud2.Play ();
				icon2Col.enabled = false;
				if (icon21Ren.enabled == true && stolb == 0) {
					icon21Ren.enabled = false;
					icon22Ren.enabled = true;
					icon23Ren.enabled = false;
					stolb = stolb + 1;
				}
				if (icon22Ren.enabled == true && stolb == 0) {
					icon21Ren.enabled = false;
					icon22Ren.enabled = false;
					icon23Ren.enabled = true;
					stolb = stolb + 1;
				}
				if (icon23Ren.enabled == true && stolb == 0) {
					icon21Ren.enabled = true;
					icon22Ren.enabled = false;
					icon23Ren.enabled = false;
					stolb = stolb + 1;
				}
				StartCoroutine ("Wait2");

			}
			if (icon3Col.Raycast (ray, out hit, 100.0F)) {
				stoneAud2.Play ();
				icon3Col.enabled = false;
				if (icon31Ren.enabled == true && stolb == 0) {
					icon31Ren.enabled = false;
					icon32Ren.enabled = true;
					icon33Ren.enabled = false;
					stolb = stolb + 1;
				}
				if (icon32Ren.enabled == true && stolb == 0) {
					icon31Ren.enabled = false;
					icon32Ren.enabled = false;
					icon33Ren.enabled = true;
					stolb = stolb + 1;
				}
				if (icon33Ren.enabled == true && stolb == 0) {
					icon31Ren.enabled = true;
					icon32Ren.enabled = false;
					icon33Ren.enabled = false;
					stolb = stolb + 1;
				}
				StartCoroutine ("Wait3");
			}
			if (icon4Col.Raycast (ray, out hit, 100.0F)) {
				stoneAud1.Play ();
				icon4Col.enabled = false;
				if (icon41Ren.enabled == true && stolb == 0) {
					icon41Ren.enabled = false;
					icon42Ren.enabled = true;
					icon43Ren.enabled = false;
					stolb = stolb + 1;
				}
				if (icon42Ren.enabled == true && stolb == 0) {
					icon41Ren.enabled = false;
					icon42Ren.enabled = false;
					icon43Ren.enabled = true;
					stolb = stolb + 1;
				}
				if (icon43Ren.enabled == true && stolb == 0) {
					icon41Ren.enabled = true;
					icon42Ren.enabled = false;
					icon43Ren.enabled = false;
					stolb = stolb + 1;
				}
				StartCoroutine ("Wait4");
			}
			if (icon5Col.Raycast (ray, out hit, 100.0F)) {
				stoneAud2.Play ();
				icon5Col.enabled = false;
				if (icon51Ren.enabled == true && stolb == 0) {
					icon51Ren.enabled = false;
					icon52Ren.enabled = true;
					icon53Ren.enabled = false;
					stolb = stolb + 1;
				}
				if (icon52Ren.enabled == true && stolb == 0) {
					icon51Ren.enabled = false;
					icon52Ren.enabled = false;
					icon53Ren.enabled = true;
					stolb = stolb + 1;
				}
				if (icon53Ren.enabled == true && stolb == 0) {
					icon51Ren.enabled = true;
					icon52Ren.enabled = false;
					icon53Ren.enabled = false;
					stolb = stolb + 1;
				}
				StartCoroutine ("Wait5");
			}
			// Pillar 6 is the last checked; one ray can hit several pillar colliders, but stolb
			// lets only the first hit rotate.
			if (icon6Col.Raycast (ray, out hit, 100.0F)) {
				stoneAud1.Play ();
				icon6Col.enabled = false;
				if (icon61Ren.enabled == true && stolb == 0) {
					icon61Ren.enabled = false;
					icon62Ren.enabled = true;
					icon63Ren.enabled = false;
					stolb = stolb + 1;
				}
				if (icon62Ren.enabled == true && stolb == 0) {
					icon61Ren.enabled = false;
					icon62Ren.enabled = false;
					icon63Ren.enabled = true;
					stolb = stolb + 1;
				}
				if (icon63Ren.enabled == true && stolb == 0) {
					icon61Ren.enabled = true;
					icon62Ren.enabled = false;
					icon63Ren.enabled = false;
					stolb = stolb + 1;
				}
				StartCoroutine ("Wait6");
			}

		}

	}

	/// <summary>
	/// Started by name so the solved branch in Update can stop it with StopCoroutine("Wait"); each
	/// pillar has its own copy resetting its own collider.
	/// </summary>
	IEnumerator Wait() {
		yield return new WaitForSeconds (0.2f);
		icon1Col.enabled = true;
		// Resets the shared lock, which also frees any other pillar clicked during these 0.2 s.
		stolb = 0;
	}

	IEnumerator Wait2() {
		yield return new WaitForSeconds (0.2f);
		icon2Col.enabled = true;
		stolb = 0;
	}

	IEnumerator Wait3() {
		yield return new WaitForSeconds (0.2f);
		icon3Col.enabled = true;
		stolb = 0;
	}

	IEnumerator Wait4() {
		yield return new WaitForSeconds (0.2f);
		icon4Col.enabled = true;
		stolb = 0;
	}

	IEnumerator Wait5() {
		yield return new WaitForSeconds (0.2f);
		icon5Col.enabled = true;
		stolb = 0;
	}

	IEnumerator Wait6() {
		yield return new WaitForSeconds (0.2f);
		icon6Col.enabled = true;
		stolb = 0;
	}

	/// <summary>
	/// About 20 steps of 0.01 s each (at least one frame apiece): each step sets the camera height
	/// and then raises the next one by 0.05, and shrinks the orthographic size by 0.1, so the
	/// camera ends near y 0.95 with the size about 2 smaller. ZOOMminas starts from 0.95 to undo
	/// this.
	/// </summary>
	IEnumerator ZOOMplus() {
		float positionY = 0.0f;

			for (float i = 0.0f; i < 2f; i+=0.1f) {
				CameraTran.position = new Vector3 (0.0f, positionY, -10.0f); CameraCam.orthographicSize += -0.1f;
			positionY += 0.05f;
				yield return new WaitForSeconds (0.01f);

			}
		zoom = zoom + 1;
		// The exit hole becomes clickable only once fully zoomed in, matching zoom reaching 2.
		Hole2Col.enabled = true;

	}

	/// <summary>
	/// Mirrors ZOOMplus: heights go 0.95, 0.90 down to about 0 while the size grows back by about
	/// 2.
	/// </summary>
	IEnumerator ZOOMminas() {
		float positionY = 0.95f; 

			for (float i = 0.0f; i < 2f; i+=0.1f) {
				CameraTran.position = new Vector3 (0.0f, positionY, -10.0f); CameraCam.orthographicSize += 0.1f;
				positionY -= 0.05f;
				yield return new WaitForSeconds (0.01f);

			}

		zoom = 0;
		if (WormScreamer == false) {
			DarkAtticCol.enabled = true;
		}
	}

	/// <summary>
	/// Timeline: portal start sound, 0.5 s, loop animation and head sound with the portal collider
	/// enabled, then 1.5 s to the loop sound and 7.3 s more. The player has about 8.8 s after the
	/// collider is enabled to shoot before the timed death.
	/// </summary>
	IEnumerator PortalLoopCor() {

		//portal puzzle
		AudioSource portalopen = GameObject.Find ("PortalStart").GetComponent<AudioSource> ();
		portalopen.Play ();
		yield return new WaitForSeconds (0.5f);
		PortalLoopAnim.Play ("PortalLoop");

		AudioSource audio = GameObject.Find ("Head2").GetComponent<AudioSource>();
		audio.Play ();
		WormStartCol.enabled = true; 
		yield return new WaitForSeconds (0.5f);

		yield return new WaitForSeconds (1f);

		AudioSource portalloop = GameObject.Find ("PortalLoop").GetComponent<AudioSource> ();
		portalloop.Play ();

		yield return new WaitForSeconds (7.3f);

		// WormStartCol is null only if the worm was shot, which skips hiding the controls and
		// setting deadScane2.dead 1.5 s later.
		if (WormStartCol != null) {
			WormStartCol.enabled = false;
			Inventory.showInventory = false;
			GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
		
			yield return new WaitForSeconds (1.5f);
			deadScane2.dead = true;
		}
	}

	/// <summary>
	/// Raises the overlay alpha from 0 in 0.05 steps while i stays below 0.8, ending near 0.75; the
	/// tiny wait makes each step last about one frame.
	/// </summary>
	IEnumerator StartBlur() {
		for (float i = 0.0f; i < 0.8f; i+=0.05f) {
			yield return new WaitForSeconds (0.0005f);
			BlurRen.color = new Color (1, 1, 1, i);

		}
		// The key appears and becomes clickable only after the fade, so it cannot be taken while
		// the overlay is still darkening.
		keyTakeRen.enabled = true; keyTakeCol.enabled = true;
	}

	/// <summary>
	/// Lowers the alpha from 0.8 in 0.05 steps until i reaches about zero, then hides the key whose
	/// collider the pickup click has already disabled.
	/// </summary>
	IEnumerator StopBlur() {
		for (float i = 0.8f; i > 0; i-=0.05f) {
			yield return new WaitForSeconds (0.0005f);
			BlurRen.color = new Color (1, 1, 1, i);
		}
		keyTakeRen.enabled = false;
	}

	IEnumerator snakedown() {
		// The fall sound plays half a second after the shot, after the end sound that starts at
		// once.
		yield return new WaitForSeconds (0.5f);
		AudioSource snakefall = GameObject.Find ("attick_blur").GetComponent<AudioSource> ();
		snakefall.Play ();
	}
}
