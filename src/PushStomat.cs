/*
 * Handles clicks in the room with the fallen man: cutting him with the scalpel, searching him,
 * taking a key from him, and looking at a telescope. Update raycasts one click against several
 * colliders in sequence, so a single click could match more than one branch unless a collider is
 * switched off first. Progress lives in static flags (ManOpen plus fields of Inventory,
 * PlayBobina, ManFall and KeyHealth), which is how Start can restore the opened sprite. Poster
 * darkens the screen and reveals the key, and PosterOff undoes both and re-enables the room's
 * colliders.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PushStomat : MonoBehaviour {
	public static bool ManOpen;
	private BoxCollider stomatCol;
	private BoxCollider keyHealthCol;
	private BoxCollider telescop;
	private GameObject BackBlur;
	private GameObject Back2;
	private GameObject keyHealth;
	private GameObject stomatMan;
	private SpriteRenderer keyHealthRen;
	private SpriteRenderer renderBlurOn;
	private SpriteRenderer stomatManRen;
	private SpriteRenderer darkBlur;
	private AudioSource stomatManAud;
	private AudioSource takeKeyAud;

	void Start () {
		keyHealth = GameObject.Find ("keyHealth");
		BackBlur = GameObject.Find ("dinner_main3");
		stomatMan = GameObject.Find ("man_fallen2");
		darkBlur = GameObject.Find ("dark").GetComponent<SpriteRenderer>();

		keyHealthCol = keyHealth.GetComponent<BoxCollider> ();
		stomatCol = GetComponent<BoxCollider> ();
		telescop = GameObject.Find ("tele").GetComponent<BoxCollider> ();
		keyHealthRen = keyHealth.GetComponent<SpriteRenderer> ();
		stomatManRen = stomatMan.GetComponent<SpriteRenderer>();
		stomatManAud = stomatMan.GetComponent<AudioSource>();
		takeKeyAud = BackBlur.GetComponent<AudioSource>();

		// ManOpen is static, so the opened sprite is shown again whenever this object starts after
		// the cut has been made.
		if (ManOpen) {
			stomatManRen.enabled = true;
		}
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Cutting requires key3found, the scalpel carried and currently selected (its slot
			// number equals the picked slot), and the man already fallen.
			if (stomatCol.Raycast (myRay, out hit, 100.0F) && PlayBobina.key3found && Inventory.scalpelInv && Inventory.scalpelNum == Inventory.InvetoryObjPick && ManFall.manfall) 
			{
				AudioSource audioclick = GetComponent<AudioSource> ();
				audioclick.Play ();
				ManOpen = true;
				stomatManRen.enabled = true;

				// Disabling the collider at once makes the later branches in this same click miss
				// it. Without this, the key-reveal branch would also fire, now that ManOpen is
				// true. Time re-enables the collider after one second.
				stomatCol.enabled = false;

				// Uses up the scalpel: clears its flag and slot, lowers the item count, deselects
				// all four slot buttons, and asks the Inventory object to refresh through
				// buttonPick.
				Inventory.scalpelInv = false;
				Inventory.scalpelNum = 0;
				Inventory.InvetoryObjNum--;
				Inventory.InvetoryObjPick = 0;
				Inventory.buttonInv1 = false;
				Inventory.buttonInv2 = false;
				Inventory.buttonInv3 = false;
				Inventory.buttonInv4 = false;
				GameObject.Find ("Inventory").BroadcastMessage ("buttonPick", SendMessageOptions.DontRequireReceiver);


				StartCoroutine("Time");
				if (Inventory.lang == 1)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Кажется вам понравился данный процесс. С вами явно что-то не так.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You look like you enjoy doing this. You're so messed up!", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu as l'air d'aimer faire ça. Tu es tellement dérangé!", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Ich denke, dass Sie den Prozess gefallen hat. Sie sind verrückt!", SendMessageOptions.DontRequireReceiver);
				}
			}

			// Without key3found, the same scalpel click only shows a refusal message, and then
			// only while svabrInv is false.
			if (stomatCol.Raycast (myRay, out hit, 100.0F) && !PlayBobina.key3found && Inventory.scalpelInv && !Inventory.svabrInv && Inventory.scalpelNum == Inventory.InvetoryObjPick && ManFall.manfall) 
			{
				if (Inventory.lang == 1)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы намереваетесь сделать надрез, но не находите нужной  причины. А вдруг он заразен?", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You intend to make a cut, but there is no reason for it. By the way, it may be infected.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu est résolu à faire une coupe, mais il n'y a aucune raison de le faire. Par ailleurs, c'est peut-être infecté.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie wollen einen Schnitt machen, aber haben die richtigen Gründe nicht finden.Plötzlich er ansteckend?", SendMessageOptions.DontRequireReceiver);
				}
			}

			// Once the key is carried or KeyHealth.HealthOpened is set, clicking the opened body
			// only reports that nothing is left.
			if (stomatCol.Raycast (myRay, out hit, 100.0F) && (Inventory.keyHealthInv || KeyHealth.HealthOpened)) 
			{
				if (ManFall.manfall && ManOpen) 
				{
					if (Inventory.lang == 1)
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы обыскиваете труп, но ничего больше не находите.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 2)
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You search the pockets. Empty.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 3)
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu fouilles dans tes poches. Elles sont vides.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4)
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie sehen die Leiche, aber nichts anderes, als zu finden.", SendMessageOptions.DontRequireReceiver);
					}
				}
			}

			// The opened body with the key not yet taken. This branch turns off this collider and
			// those of the telescope, curtain and hole so that only the key can be clicked, hides
			// the controls and starts Poster.
			if (stomatCol.Raycast (myRay, out hit, 100.0F) && !Inventory.keyHealthInv && !KeyHealth.HealthOpened && ManOpen) 
			{
				stomatCol.enabled = false;
				BoxCollider telescop = GameObject.Find ("tele").GetComponent<BoxCollider>();
				telescop.enabled = false;
				BoxCollider shtor = GameObject.Find ("dinner_main3").GetComponent<BoxCollider>();
				shtor.enabled = false;
				BoxCollider hole = GameObject.Find ("dinner_main").GetComponent<BoxCollider>();
				hole.enabled = false;

				Inventory.showInventory = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
				takeKeyAud.Play ();
				StartCoroutine ("Poster");
			}

			// keyHealthCol is enabled only at the end of Poster, so this branch cannot fire before
			// that fade. The item count is raised first and then used as the key's slot, so with
			// two items the key gets slot 3.
			if (keyHealthCol.Raycast (myRay, out hit, 100.0F))
			{
				stomatManAud.Play ();
				keyHealthCol.enabled = false;
				Inventory.keyHealthInv = true;
				Inventory.InvetoryObjNum++;
				Inventory.keyHealthNum = Inventory.InvetoryObjNum;
				keyHealthRen.enabled = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);
				StartCoroutine ("PosterOff");
			}

			// The telescope field holds the collider found in Start and answers clicks in any
			// state.
			if (telescop.Raycast (myRay, out hit, 100.0F))
			{
				if (Inventory.lang == 1)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Перед вами старый телескоп, линза разбита поэтому смотреть в него бессмыслено.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You see an old telescope. The lens is broken. It's of no use.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu remarques un vieux télescope. La lentille est cassée. Tu ne peux pas l'utiliser.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4)
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Hier ist ein altes Teleskop. Das Objektiv ist gebrochen, so beobachtete bedeutungslos.", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

	IEnumerator Poster ()
	{
		// Raises the overlay alpha in steps of 0.05 from 0 to about 0.55. Each tiny wait lasts at
		// least one frame, so the fade takes roughly a dozen frames before the key is shown.
		for (float i = 0f; i < .6f; i = i + 0.05f) 
		{
			yield return new WaitForSeconds (.0005f);
			darkBlur.color = new Color(1f, 1f, 1f, i);
		}
		keyHealthCol.enabled = true;
		keyHealthRen.enabled = true;
	}

	IEnumerator PosterOff ()
	{
		// Steps the overlay back down from 0.6 by 0.05 per frame, stopping once alpha would reach
		// zero or below.
		for (float i = 0.6f; i > 0f; i = i - 0.05f) 
		{
			yield return new WaitForSeconds (.0005f);
			darkBlur.color = new Color(1f, 1f, 1f, i);
		}
		BoxCollider telescop = GameObject.Find ("tele").GetComponent<BoxCollider>();
		telescop.enabled = true;
		BoxCollider shtor = GameObject.Find ("dinner_main3").GetComponent<BoxCollider>();
		shtor.enabled = true;
		BoxCollider hole = GameObject.Find ("dinner_main").GetComponent<BoxCollider>();
		hole.enabled = true;
		// Re-enables every collider that the key-reveal branch turned off, so the room is
		// clickable again after the key is taken.
		stomatCol.enabled = true;
	}

	IEnumerator Time ()
	{
		// A one-second pause after cutting before the body accepts clicks again.
		yield return new WaitForSeconds (1f);
		stomatCol.enabled = true;
	}
}
