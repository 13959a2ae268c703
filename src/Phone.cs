/*
 * Drives a clickable phone overlay: a click on this object's collider opens a twelve-key pad and
 * handset, clicks on the handset switch it between two states, key presses in the dialling state
 * build a dialled string, and a click on the dark background that misses every key and handset
 * closes it again. Start caches every object and component by hierarchy path, and Update relies on
 * those cached references. Update casts one ray from the mouse per left click and tests it against
 * each collider in turn, so one click can run several branches in the same frame. Short coroutines
 * started by name re-enable colliders and key sprites after a delay, so the click that changed the
 * state is not read a second time. Sound compares the dialled string with four numbers, plays
 * their audio, and for 202 sets static flags on this class and on ButHallway.
 */
using UnityEngine;
using System.Collections;

public class Phone : MonoBehaviour {

	/// <summary>
	/// Set once the 202 call has been answered, so that call plays and opens the hallway only once;
	/// being static it is shared by every Phone, and this class never clears it.
	/// </summary>
	public static bool openPicMan = false;

	/// <summary>
	/// Digits dialled since phone1 was last clicked; null until the first key, and C# concatenation
	/// treats null as empty, so pressing 2 gives "2". It is not cleared on a match or on closing,
	/// only when phone1 is clicked.
	/// </summary>
	private string dialled;

	/// <summary>
	/// Objects whose colliders are switched off while the phone is open and switched back on by
	/// Close2.
	/// </summary>
	private GameObject map;
	private GameObject health;
	/// <summary>
	/// gudkiAud plays after any digit that leaves a non-matching number; phone202Aud is the
	/// language-1 answer to 202.
	/// </summary>
	private GameObject gudki;
	private GameObject phone202;

	/// <summary>
	/// Full-screen object whose collider detects a click outside the pad; Close enables it 0.5 s
	/// after opening and the close branch disables it.
	/// </summary>
	private GameObject background;

	/// <summary>
	/// Key sprites under phone2; each one is hidden for 0.05 s when pressed, and its collider,
	/// renderer and audio are cached below.
	/// </summary>
	private GameObject one;
	private GameObject two;
	private GameObject three;
	private GameObject four;
	private GameObject five;
	private GameObject six;
	private GameObject seven;
	private GameObject eight;
	private GameObject nine;
	private GameObject star;
	private GameObject noll;
	private GameObject send;

	/// <summary>
	/// Second sprite of each key, shown and hidden together with the pad but left alone on key
	/// presses.
	/// </summary>
	private GameObject one2;
	private GameObject two2;
	private GameObject three2;
	private GameObject four2;
	private GameObject five2;
	private GameObject six2;
	private GameObject seven2;
	private GameObject eight2;
	private GameObject nine2;
	private GameObject star2;
	private GameObject noll2;
	private GameObject send2;


	/// <summary>
	/// phone1 is the idle handset sprite and phone2 the one that allows dialling; key presses check
	/// phone2Ren.enabled to decide whether to append a digit.
	/// </summary>
	private GameObject phone1;
	private GameObject phone2;


	private BoxCollider oneCol;
	private BoxCollider twoCol;
	private BoxCollider threeCol;
	private BoxCollider fourCol;
	private BoxCollider fiveCol;
	private BoxCollider sixCol;
	private BoxCollider sevenCol;
	private BoxCollider eightCol;
	private BoxCollider nineCol;
	private BoxCollider starCol;
	private BoxCollider nollCol;
	private BoxCollider sendCol;
	private BoxCollider phoneCol;
	private BoxCollider phone1Col;
	private BoxCollider phone2Col;
	private BoxCollider mapCol;
	private BoxCollider healthCol;
	private BoxCollider backgroundCol;

	private SpriteRenderer oneRen;
	private SpriteRenderer twoRen;
	private SpriteRenderer threeRen;
	private SpriteRenderer fourRen;
	private SpriteRenderer fiveRen;
	private SpriteRenderer sixRen;
	private SpriteRenderer sevenRen;
	private SpriteRenderer eightRen;
	private SpriteRenderer nineRen;
	private SpriteRenderer starRen;
	private SpriteRenderer nollRen;
	private SpriteRenderer sendRen;

	private SpriteRenderer oneRen2;
	private SpriteRenderer twoRen2;
	private SpriteRenderer threeRen2;
	private SpriteRenderer fourRen2;
	private SpriteRenderer fiveRen2;
	private SpriteRenderer sixRen2;
	private SpriteRenderer sevenRen2;
	private SpriteRenderer eightRen2;
	private SpriteRenderer nineRen2;
	private SpriteRenderer starRen2;
	private SpriteRenderer nollRen2;
	private SpriteRenderer sendRen2;

	private SpriteRenderer phone1Ren;
	private SpriteRenderer phone2Ren;

	private AudioSource oneAud;
	private AudioSource twoAud;
	private AudioSource threeAud;
	private AudioSource fourAud;
	private AudioSource fiveAud;
	private AudioSource sixAud;
	private AudioSource sevenAud;
	private AudioSource eightAud;
	private AudioSource nineAud;
	private AudioSource starAud;
	private AudioSource nollAud;
	private AudioSource sendAud;
	private AudioSource phone1Aud;
	private AudioSource phone2Aud;
	/// <summary>
	/// Audio on this object itself: played when phone1 is clicked, paused by each key press through
	/// Time, and stopped when phone2 is clicked or the pad closes.
	/// </summary>
	private AudioSource phoneAud;
	private AudioSource gudkiAud;
	private AudioSource phone202Aud;
	private AudioSource nine2Aud;




	/// <summary>
	/// GameObject.Find returns null for a missing or inactive object, so a renamed or inactive
	/// child makes the matching GetComponent call below throw a NullReferenceException.
	/// </summary>
	void Start () 
	{
		one2 = GameObject.Find("phone2/1/1.2");
		two2 = GameObject.Find("phone2/2/2.2");
		three2 = GameObject.Find("phone2/3/3.2");
		four2 = GameObject.Find("phone2/4/4.2");
		five2 = GameObject.Find("phone2/5/5.2");
		six2 = GameObject.Find("phone2/6/6.2");
		seven2 = GameObject.Find("phone2/7/7.2");
		eight2 = GameObject.Find("phone2/8/8.2");
		nine2 = GameObject.Find("phone2/9/9.2");
		star2 = GameObject.Find("phone2/z/z.2");
		noll2 = GameObject.Find("phone2/0/0.2");
		// The send key's sprites are named #1 and #2 instead of following the .2 pattern of the
		// other keys.
		send2 = GameObject.Find("phone2/#/#2");


		one = GameObject.Find ("phone2/1/1");
		two = GameObject.Find ("phone2/2/2");
		three = GameObject.Find ("phone2/3/3");
		four = GameObject.Find ("phone2/4/4");
		five = GameObject.Find ("phone2/5/5");
		six = GameObject.Find ("phone2/6/6");
		seven = GameObject.Find ("phone2/7/7");
		eight = GameObject.Find ("phone2/8/8");
		nine = GameObject.Find ("phone2/9/9");
		star = GameObject.Find ("phone2/z/z");
		noll = GameObject.Find ("phone2/0/0");
		send = GameObject.Find ("phone2/#/#1");


		phone1 = GameObject.Find ("phone1");
		phone2 = GameObject.Find ("phone2");

		map = GameObject.Find ("hallBlur");
		health = GameObject.Find ("hall3"); 

		gudki = GameObject.Find ("phone2/gudki");
		phone202 = GameObject.Find ("phone2/202");

		background = GameObject.Find ("dark");

		oneCol = one.GetComponent <BoxCollider> ();
		twoCol = two.GetComponent <BoxCollider> ();
		threeCol = three.GetComponent <BoxCollider> ();
		fourCol = four.GetComponent <BoxCollider> ();
		fiveCol = five.GetComponent <BoxCollider> ();
		sixCol = six.GetComponent <BoxCollider> ();
		sevenCol = seven.GetComponent <BoxCollider> ();
		eightCol = eight.GetComponent <BoxCollider> ();
		nineCol = nine.GetComponent <BoxCollider> ();
		starCol = star.GetComponent <BoxCollider> ();
		nollCol = noll.GetComponent <BoxCollider> ();
		sendCol = send.GetComponent <BoxCollider> ();
		phone1Col = phone1.GetComponent <BoxCollider> ();
		phone2Col = phone2.GetComponent <BoxCollider> ();
		mapCol = map.GetComponent <BoxCollider> ();
		healthCol = health.GetComponent <BoxCollider> ();
		backgroundCol = background.GetComponent <BoxCollider> ();

		oneRen = one.GetComponent <SpriteRenderer> ();
		twoRen = two.GetComponent <SpriteRenderer> ();
		threeRen = three.GetComponent <SpriteRenderer> ();
		fourRen = four.GetComponent <SpriteRenderer> ();
		fiveRen = five.GetComponent <SpriteRenderer> ();
		sixRen = six.GetComponent <SpriteRenderer> ();
		sevenRen = seven.GetComponent <SpriteRenderer> ();
		eightRen = eight.GetComponent <SpriteRenderer> ();
		nineRen = nine.GetComponent <SpriteRenderer> ();
		starRen = star.GetComponent <SpriteRenderer> ();
		nollRen = noll.GetComponent <SpriteRenderer> ();
		sendRen = send.GetComponent <SpriteRenderer> ();

		oneRen2 = one2.GetComponent <SpriteRenderer> ();
		twoRen2 = two2.GetComponent <SpriteRenderer> ();
		threeRen2 = three2.GetComponent <SpriteRenderer> ();
		fourRen2 = four2.GetComponent <SpriteRenderer> ();
		fiveRen2 = five2.GetComponent <SpriteRenderer> ();
		sixRen2 = six2.GetComponent <SpriteRenderer> ();
		sevenRen2 = seven2.GetComponent <SpriteRenderer> ();
		eightRen2 = eight2.GetComponent <SpriteRenderer> ();
		nineRen2 = nine2.GetComponent <SpriteRenderer> ();
		starRen2 = star2.GetComponent <SpriteRenderer> ();
		nollRen2 = noll2.GetComponent <SpriteRenderer> ();
		sendRen2 = send2.GetComponent <SpriteRenderer> ();


		phone1Ren = phone1.GetComponent <SpriteRenderer> ();
		phone2Ren = phone2.GetComponent <SpriteRenderer> ();

		oneAud = one.GetComponent <AudioSource> ();
		twoAud = two.GetComponent <AudioSource> ();
		threeAud = three.GetComponent <AudioSource> ();
		fourAud = four.GetComponent <AudioSource> ();
		fiveAud = five.GetComponent <AudioSource> ();
		sixAud = six.GetComponent <AudioSource> ();
		sevenAud = seven.GetComponent <AudioSource> ();
		eightAud = eight.GetComponent <AudioSource> ();
		nineAud = nine.GetComponent <AudioSource> ();
		starAud = star.GetComponent <AudioSource> ();
		nollAud = noll.GetComponent <AudioSource> ();
		sendAud = send.GetComponent <AudioSource> ();
		phone1Aud = phone1.GetComponent <AudioSource> ();
		phone2Aud = phone2.GetComponent <AudioSource> ();
		// phoneAud and phoneCol come from this object, not from a child.
		phoneAud = GetComponent <AudioSource> ();

		gudkiAud = gudki.GetComponent <AudioSource> ();
		phone202Aud = phone202.GetComponent <AudioSource> ();
		nine2Aud = nine2.GetComponent <AudioSource> ();

		phoneCol = GetComponent <BoxCollider> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The branches below are separate ifs tested against the same ray, so a single click may
		// run more than one of them.
		if (Input.GetMouseButtonDown (0))  	
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			// Opening hides the inventory and controls, blocks map and health clicks, and turns
			// phoneCol off so repeated clicks cannot reopen the pad; Close delays the background
			// collider so this click cannot also close it.
			if (phoneCol.Raycast(ray, out hit, 100.0F))
			{
				Inventory.showInventory = false;
				GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
				mapCol.enabled = false;
				healthCol.enabled = false;

				phone1Ren.enabled = true;
				phone1Col.enabled = true;
				phoneCol.enabled = false;


				oneCol.enabled = true;
				twoCol.enabled = true;
				threeCol.enabled = true;
				fourCol.enabled = true;
				fiveCol.enabled = true;
				sixCol.enabled = true;
				sevenCol.enabled = true;
				eightCol.enabled = true;
				nineCol.enabled = true;
				starCol.enabled = true;
				nollCol.enabled = true;
				sendCol.enabled = true;

				oneRen.enabled = true;
				twoRen.enabled = true;
				threeRen.enabled = true;
				fourRen.enabled = true;
				fiveRen.enabled = true;
				sixRen.enabled = true;
				sevenRen.enabled = true;
				eightRen.enabled = true;
				nineRen.enabled = true;
				starRen.enabled = true;
				nollRen.enabled = true;
				sendRen.enabled = true;

				oneRen2.enabled = true;
				twoRen2.enabled = true;
				threeRen2.enabled = true;
				fourRen2.enabled = true;
				fiveRen2.enabled = true;
				sixRen2.enabled = true;
				sevenRen2.enabled = true;
				eightRen2.enabled = true;
				nineRen2.enabled = true;
				starRen2.enabled = true;
				nollRen2.enabled = true;
				sendRen2.enabled = true;

				StartCoroutine ("Close");
			}



			// Clicking phone1 switches to the phone2 sprite, starts phoneAud and clears dialled,
			// so each switch starts a fresh number.
			if (phone1Col.Raycast(ray, out hit, 100.0F))
			{
				phone1Ren.enabled = false;
				phone2Ren.enabled = true;

				phone1Aud.Play ();
			    phoneAud.Play ();

				dialled = null;
	
				// phone2Col is turned on only after 0.5 s, so the phone2Col test just below does
				// not act on this same click.
				StartCoroutine ("Phone2");
			}

			// Clicking phone2 switches back to phone1 and stops every call sound, including
			// sources looked up by name on each click; Phone1 swaps the colliders back after 0.5
			// s.
			if (phone2Col.Raycast(ray, out hit, 100.0F))
			{
				phone1Ren.enabled = true;
				phone2Ren.enabled = false;

				phone2Aud.Play ();
				phoneAud.Stop ();

				phone202Aud.Stop ();
				gudkiAud.Stop ();

				AudioSource Galya = GameObject.Find("Galya").GetComponent<AudioSource>();
				Galya.Stop ();

				AudioSource konami = GameObject.Find("konami").GetComponent<AudioSource>();
				konami.Stop ();
				AudioSource picman = GameObject.Find("202 (1)").GetComponent<AudioSource>();
				picman.Stop ();
				nine2Aud.Stop ();


				StartCoroutine ("Phone1");
			}

			// Closing needs a hit on the background and a miss on all twelve keys and both
			// handsets, so clicks on the pad itself never close it.
			if (backgroundCol.Raycast(ray, out hit, 100.0F)
				&&!oneCol.Raycast(ray, out hit, 100.0F)
				&&!twoCol.Raycast(ray, out hit, 100.0F)
				&&!threeCol.Raycast(ray, out hit, 100.0F)
				&&!fourCol.Raycast(ray, out hit, 100.0F)
				&&!fiveCol.Raycast(ray, out hit, 100.0F)
				&&!sixCol.Raycast(ray, out hit, 100.0F)
				&&!sevenCol.Raycast(ray, out hit, 100.0F)
				&&!eightCol.Raycast(ray, out hit, 100.0F)
				&&!nineCol.Raycast(ray, out hit, 100.0F)
				&&!starCol.Raycast(ray, out hit, 100.0F)
				&&!nollCol.Raycast(ray, out hit, 100.0F)
				&&!sendCol.Raycast(ray, out hit, 100.0F)
				&&!phone2Col.Raycast(ray, out hit, 100.0F)
				&&!phone1Col.Raycast(ray, out hit, 100.0F))

			{
				// DontRequireReceiver keeps BroadcastMessage from logging an error when no child
				// handles the message.
				GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("Showbut34", SendMessageOptions.DontRequireReceiver);

				// Disabling the background collider stops later clicks from running this branch
				// again until the pad is reopened.
				backgroundCol.enabled = false;
				phone1Ren.enabled = false;
				phone2Ren.enabled = false;


				phone1Col.enabled = false;
				phone2Col.enabled = false;

				phoneAud.Stop ();
				phone202Aud.Stop ();
				gudkiAud.Stop ();

				AudioSource Galya = GameObject.Find("Galya").GetComponent<AudioSource>();
				Galya.Stop ();
				AudioSource konami = GameObject.Find("konami").GetComponent<AudioSource>();
				konami.Stop ();
				AudioSource picman = GameObject.Find("202 (1)").GetComponent<AudioSource>();
				picman.Stop ();

				nine2Aud.Stop ();

				oneCol.enabled = false;
				twoCol.enabled = false;
				threeCol.enabled = false;
				fourCol.enabled = false;
				fiveCol.enabled = false;
				sixCol.enabled = false;
				sevenCol.enabled = false;
				eightCol.enabled = false;
				nineCol.enabled = false;
				starCol.enabled = false;
				nollCol.enabled = false;
				sendCol.enabled = false;

				oneRen.enabled = false;
				twoRen.enabled = false;
				threeRen.enabled = false;
				fourRen.enabled = false;
				fiveRen.enabled = false;
				sixRen.enabled = false;
				sevenRen.enabled = false;
				eightRen.enabled = false;
				nineRen.enabled = false;
				starRen.enabled = false;
				nollRen.enabled = false;
				sendRen.enabled = false;

				oneRen2.enabled = false;
				twoRen2.enabled = false;
				threeRen2.enabled = false;
				fourRen2.enabled = false;
				fiveRen2.enabled = false;
				sixRen2.enabled = false;
				sevenRen2.enabled = false;
				eightRen2.enabled = false;
				nineRen2.enabled = false;
				starRen2.enabled = false;
				nollRen2.enabled = false;
				sendRen2.enabled = false;

				// The phone, map and health colliders return 0.5 s later, so the closing click
				// cannot reopen the phone; a handset lifted or hung up just before stays off.
				StopCoroutine ("Phone1");
				StopCoroutine ("Phone2");
				StartCoroutine ("Close2");
			}

			// Each key runs the same steps: hide its sprite, play its click, let Time show the
			// sprites again, and only while phone2Ren is on append to dialled and start Sound.
			if (oneCol.Raycast(ray, out hit, 100.0F))
			{
				oneRen.enabled = false;
				
				oneAud.Play ();

				StartCoroutine ("Time");

				// Example with phone2 showing: pressing 2, 0, 2 gives "2", "20", "202", and the
				// Sound started by the last press matches 202.
				if (phone2Ren.enabled)
		        {
					dialled = dialled+1;
					StartCoroutine ("Sound");
				}
			}

			if (twoCol.Raycast(ray, out hit, 100.0F))
			{
				twoRen.enabled = false;

				twoAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					dialled = dialled+2;
					StartCoroutine ("Sound");
				}
			}

			if (threeCol.Raycast(ray, out hit, 100.0F))
			{
				threeRen.enabled = false;

				threeAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					dialled = dialled+3;
					StartCoroutine ("Sound");
				}
			}

			if (fourCol.Raycast(ray, out hit, 100.0F))
			{
				fourRen.enabled = false;

				fourAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					dialled = dialled+4;
					StartCoroutine ("Sound");
				}
			}

			if (fiveCol.Raycast(ray, out hit, 100.0F))
			{
				fiveRen.enabled = false;

				fiveAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					dialled = dialled+5;
					StartCoroutine ("Sound");
				}
			}

			if (sixCol.Raycast(ray, out hit, 100.0F))
			{
				sixRen.enabled = false;

				sixAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					dialled = dialled+6;
					StartCoroutine ("Sound");
				}
			}

			if (sevenCol.Raycast(ray, out hit, 100.0F))
			{
				sevenRen.enabled = false;

				sevenAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					dialled = dialled+7;
					StartCoroutine ("Sound");
				}
			}

			if (eightCol.Raycast(ray, out hit, 100.0F))
			{
				eightRen.enabled = false;

				eightAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					dialled = dialled+8;
					StartCoroutine ("Sound");
				}
			}

			if (nineCol.Raycast(ray, out hit, 100.0F))
			{
				nineRen.enabled = false;

				nineAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					dialled = dialled+9;
					StartCoroutine ("Sound");
				}
			}

			if (starCol.Raycast(ray, out hit, 100.0F))
			{
				starRen.enabled = false;

				starAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					// The star key appends the three characters 111, so 9 then star gives "9111",
					// which matches no number.
					dialled = dialled+111;
					StartCoroutine ("Sound");
				}
			}

			if (nollCol.Raycast(ray, out hit, 100.0F))
			{
				nollRen.enabled = false;

				nollAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					dialled = dialled+0;
					StartCoroutine ("Sound");
				}
			}

			if (sendCol.Raycast(ray, out hit, 100.0F))
			{
				sendRen.enabled = false;

				sendAud.Play ();

				StartCoroutine ("Time");

				if (phone2Ren.enabled)
				{
					// Send appends "222" the same way; numbers are matched in Sound after every
					// digit, not when send is pressed.
					dialled = dialled+222;
					StartCoroutine ("Sound");
				}
			}
		}
	}

	/// <summary>
	/// Pauses phoneAud and after 0.05 s re-enables all twelve key sprites, restoring whichever key
	/// was hidden; phoneAud then stays paused until a click on phone1 plays it again or a hang-up
	/// or close stops it.
	/// </summary>
	IEnumerator Time () 
	{
		phoneAud.Pause ();
		yield return new WaitForSeconds(0.05f);

		oneRen.enabled = true;
		twoRen.enabled = true;
		threeRen.enabled = true;
		fourRen.enabled = true;
		fiveRen.enabled = true;
		sixRen.enabled = true;
		sevenRen.enabled = true;
		eightRen.enabled = true;
		nineRen.enabled = true;
		starRen.enabled = true;
		nollRen.enabled = true;
		sendRen.enabled = true;

	}

	/// <summary>
	/// After 0.5 s phone2 becomes the only clickable handset, mirroring Phone1.
	/// </summary>
	IEnumerator Phone2 () 
	{
		yield return new WaitForSeconds(0.5f);
		phone2Col.enabled = true;
		phone1Col.enabled = false;
	}

	IEnumerator Phone1 () 
	{
		yield return new WaitForSeconds(0.5f);
		phone1Col.enabled = true;
		phone2Col.enabled = false;
	}
	/// <summary>
	/// Stops gudkiAud, waits 0.01 s, then plays it again unless dialled is exactly one of the four
	/// numbers handled below. Matching compares the whole string, so "2021" no longer matches and
	/// the tone returns. Each key press starts its own run, so several runs may overlap.
	/// </summary>
	IEnumerator Sound () 
	{
		gudkiAud.Stop ();

		yield return new WaitForSeconds(0.01f);
		if (dialled != "202" && dialled != "911" && dialled != "80085" && dialled != "666")
		{
			gudkiAud.Play ();
		}


		// 202 is answered only when PlayBobina.key4found is set and openPicMan is still false;
		// otherwise it gets neither the tone nor an answer. Language 1 uses phone202Aud, and any
		// other value uses the "202 (1)" source.
		if (dialled == "202" && PlayBobina.key4found && !openPicMan)
		{
			if (Inventory.lang == 1)
			{
				phone202Aud.Play ();
			}

			else
			{
				AudioSource picman = GameObject.Find("202 (1)").GetComponent<AudioSource>();
				picman.Play ();
			}

				ButHallway.opendoorHallway = true;
			openPicMan = true;
		}

		if (dialled == "80085")
		{
			AudioSource Galya = GameObject.Find("Galya").GetComponent<AudioSource>();
			Galya.Play ();
		}

		if (dialled == "666")
		{
			AudioSource konami = GameObject.Find("konami").GetComponent<AudioSource>();
			konami.Play ();
		}

		if (dialled == "911")
		{
			nine2Aud.Play ();
		}
	}


	/// <summary>
	/// Gives the opening click 0.5 s to pass before the background can register a click outside the
	/// pad.
	/// </summary>
	IEnumerator Close () 
	{
		yield return new WaitForSeconds(0.5f);
		backgroundCol.enabled = true;
	}

	/// <summary>
	/// Restores the colliders that opening switched off; the control panel is already restored at
	/// once by the close branch.
	/// </summary>
	IEnumerator Close2 () 
	{
		yield return new WaitForSeconds(0.5f);
		phoneCol.enabled = true;

		mapCol.enabled = true;
		healthCol.enabled = true;
	}
}
