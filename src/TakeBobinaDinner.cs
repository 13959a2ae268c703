/*
 * Runs the dining-room curtain and the spool behind it. Clicking the closed curtain opens a window
 * view, clicking the open view closes it, and while the view is open the spool on this object can
 * be picked up. Opening and closing both disable the clicked collider and start Time. Half a
 * second later, Time re-enables the collider matching the current view, plus the hole and
 * telescope when the curtain is closed. Picking up the spool starts Fade, which lifts and fades
 * the spool and then flashes a scare image if the window is still open.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TakeBobinaDinner : MonoBehaviour {
	private GameObject shtoraClose;
	private GameObject shtoraOpen;
	private GameObject shtoraScream;
	private GameObject manFallenAnim;
	private GameObject manFallen;
	private GameObject Rain;

	private BoxCollider shtoraCloseCol;
	private BoxCollider shtoraOpenCol;

	private SpriteRenderer	shtoraOpenRen;
	private SpriteRenderer  shtoraScreamRen;
	private SpriteRenderer manFallenAnimRen;
	private SpriteRenderer manFallenRen;

	private AudioSource shtoraOpenAud;
	private AudioSource shtoraScremAud;
	private AudioSource RainAud;
 
	void Start () 
	{
		shtoraClose = GameObject.Find ("dinner_main3");
		shtoraOpen = GameObject.Find ("dinner_window");
		shtoraScream = GameObject.Find ("dinner_window2");
		manFallenAnim = GameObject.Find ("manFallAnim");
		manFallen = GameObject.Find ("man_fallen");
		Rain = GameObject.Find ("Rain");

		shtoraCloseCol = shtoraClose.GetComponent<BoxCollider>();
		shtoraOpenCol = shtoraOpen.GetComponent<BoxCollider>();

		shtoraOpenRen = shtoraOpen.GetComponent<SpriteRenderer>();
		shtoraScreamRen = shtoraScream.GetComponent<SpriteRenderer>();
		manFallenAnimRen = manFallenAnim.GetComponent<SpriteRenderer>();
		manFallenRen = manFallen.GetComponent<SpriteRenderer>();

		shtoraOpenAud = shtoraOpen.GetComponent<AudioSource>();
		shtoraScremAud = shtoraScream.GetComponent<AudioSource>();
		RainAud = Rain.GetComponent<AudioSource>();

		// If a spool is already carried, or bobinaKol is above 1, the pickup object is destroyed
		// so it cannot be taken again.
		if (Inventory.bobinaKol >1 || Inventory.bobinaInv) 
		{
			Destroy (gameObject);
		}
	}

	void Update () {
		// Looked up every frame. Both click blocks use this collider to detect and toggle the
		// spool.
		BoxCollider objcol = GetComponent<BoxCollider>();
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (shtoraCloseCol.Raycast (myRay, out hit, 100.0F))
			{
				// The clicked collider is switched off first, so it ignores clicks until Time
				// turns one of the pair back on.
				shtoraCloseCol.enabled = false;
				shtoraOpenAud.Play ();
				// A pan of 0 centers the rain sound while the window is open. Closing the curtain
				// pans it back to 0.8.
				RainAud.panStereo = 0f;
				shtoraOpenRen.enabled = true;
				// The fallen body's sprites are hidden behind the window view and restored on
				// closing. The four inventory slot buttons are also cleared.
				if (ManFall.manfall == true)
				{
					manFallenRen.enabled = false;
					Inventory.buttonInv1 = false;
					Inventory.buttonInv2 = false;
					Inventory.buttonInv3 = false;
					Inventory.buttonInv4 = false;
					manFallenAnimRen.enabled = false;
				}
				BoxCollider hole = GameObject.Find ("dinner_main").GetComponent<BoxCollider>();
				hole.enabled=false;
				BoxCollider telescop = GameObject.Find ("tele").GetComponent<BoxCollider>();
				telescop.enabled=false;
				Inventory.showInventory = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
				SpriteRenderer bobinaren = GetComponent<SpriteRenderer> ();
				// The spool appears only while fewer than two are counted and none is carried.
				if (Inventory.bobinaKol < 2 && !Inventory.bobinaInv)
				{
					bobinaren.enabled = true;
					objcol.enabled = true;
				}
				StartCoroutine ("Time");
			}

			// This branch is skipped when the click also hits the spool, so picking up the spool
			// does not close the curtain in the same click.
			if (shtoraOpenCol.Raycast (myRay, out hit, 100.0F) && !objcol.Raycast (myRay, out hit, 100.0F))
			{
				RainAud.panStereo = 0.8f;
				shtoraOpenAud.Play ();
				shtoraOpenCol.enabled = false;
				shtoraOpenRen.enabled = false;
				if (ManFall.manfall == true)
				{
					manFallenRen.enabled = true;
					manFallenAnimRen.enabled = true;
				}
				GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);
				// The description depends on both the language and whether the man has fallen.
				if (Inventory.lang == 1)
				{
					if (ManFall.manfall == false)
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Это обычная обеденная комната, кажется с потолка что-то капает", SendMessageOptions.DontRequireReceiver);
					} 
					else 
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Труп источает зловонный запах, в комнате царит гнетущая атмосфера.", SendMessageOptions.DontRequireReceiver);
					}
				}
				if (Inventory.lang == 2)
				{
					if (ManFall.manfall == false)
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Just an ordinary dining room. The table is empty. Something is dripping from the ceiling.", SendMessageOptions.DontRequireReceiver);
					} 
					else 
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "The rotten smell starts to spread. You don't wanna be here.", SendMessageOptions.DontRequireReceiver);
					}
				}
				if (Inventory.lang == 3)
				{
					if (ManFall.manfall == false)
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "C'est juste une salle de manger ordinaire. La table est vide. Quelque chose coule du plafond.", SendMessageOptions.DontRequireReceiver);
					} 
					else 
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "L'odeur de pourri commence à se répandre, tu ne veux pas t'éterniser ici.", SendMessageOptions.DontRequireReceiver);
					}
				}
				if (Inventory.lang == 4)
				{
					if (ManFall.manfall == false)
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Dies ist ein gemeinsames Esszimmer. Aber mit einer Decke, die tropft.", SendMessageOptions.DontRequireReceiver);
					} 
					else 
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Corpse strahlt Gestank. Im Zimmer ist eine bedrückende Atmosphäre.", SendMessageOptions.DontRequireReceiver);
					}
				}
				// Closing always hides the spool and its collider, whether or not it was taken.
				SpriteRenderer bobinaren = GetComponent<SpriteRenderer> ();
				bobinaren.enabled = false;
				objcol.enabled = false;
				StartCoroutine ("Time");
			}
		}

		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Picking up needs crestHit.trigerCrest1 and no inventory slot selected. The spool's
			// collider is enabled only while the window is open, so it can be taken only then.
			if (objcol.Raycast (myRay, out hit, 100.0F) && crestHit.trigerCrest1 && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4) 
			{	
				objcol.enabled = false;
				Inventory.bobinaInv = true;
				// The count is raised first, so the spool's slot equals the new item count.
				Inventory.InvetoryObjNum++;
				Inventory.bobinaNum = Inventory.InvetoryObjNum;
				StartCoroutine ("Fade");
			}
		}
	}

	IEnumerator Fade ()
	{
		// trigerCrest1 stays false for the whole fade, which blocks another pickup until the fade
		// ends.
		crestHit.trigerCrest1 = false;
		AudioSource audio = GetComponent<AudioSource> ();
		audio.Play ();
		SpriteRenderer bobinaren = GetComponent<SpriteRenderer> ();
		Transform bobinatran = GetComponent<Transform> ();
		bobinaren.color = new Color(1f, 1f, 1f, 1f);
		float positionY = -3.25f;
		// Runs about 21 steps of 0.04 s each, lowering alpha from 1 to 0. The spool moves to a
		// fixed x and z, rising 0.023 per step from y -3.25 to about -2.79.
		for (float i = 1f; i > -0.05; i = i - 0.05f) 
		{
			bobinaren.color = new Color(1f, 1f, 1f, i);
			yield return new WaitForSeconds (0.04f);
			bobinatran.position = new Vector3 (4.42f, positionY, -0.63f);
			positionY = positionY + 0.023f;
		}
		crestHit.trigerCrest1 = true;
		yield return new WaitForSeconds (.5f);
		// The scare image shows for 0.2 s, and only if the window is still open half a second
		// after the fade.
		if (shtoraOpenRen.enabled == true) 
		{
			shtoraScreamRen.enabled = true;
			shtoraScremAud.Play ();
			yield return new WaitForSeconds (.2f);
			shtoraScreamRen.enabled = false;
		}
	}

	IEnumerator Time ()
	{		yield return new WaitForSeconds (.5f);
		// Picks which colliders to restore from shtoraOpenRen as it stands after the 0.5 s wait.
		// The last two checks test the same condition and together handle the closed view.
		if (shtoraOpenRen.enabled == true) 
		{
			shtoraOpenCol.enabled = true;
		}
		if (shtoraOpenRen.enabled == false)
		{
			BoxCollider hole = GameObject.Find ("dinner_main").GetComponent<BoxCollider>();
			hole.enabled = true;
			BoxCollider telescop = GameObject.Find ("tele").GetComponent<BoxCollider>();
			telescop.enabled=true;
		} 
		if (shtoraOpenRen.enabled == false)
		{
			shtoraCloseCol.enabled = true;
		}
	}
}
