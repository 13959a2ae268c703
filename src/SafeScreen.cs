/*
 * Runs a close-up of a safe. A click on the room's safe swaps the room sprites for the closed-safe
 * view, a click on the lock area opens it once OpenLock.lockOpen is set, and the key and reel
 * inside can then be moved into Inventory. The shared state is which sprites draw and which
 * colliders accept clicks. Update tests every click against several colliders in the same frame,
 * so coroutines switch colliders back on only after 0.5 s, which keeps one click from also setting
 * off the next step. A click on the closed view outside the open area returns to the room and
 * shows the control panel again.
 */
using UnityEngine;
using System.Collections;

public class SafeScreen : MonoBehaviour
{
	GameObject safe, safeClose, safeOpen, doll, key, safeBlur, keyLook, player, locksafe, triangle, Right, Bobina;
	SpriteRenderer roomren, safeOpenren, safeCloseren, dollRen, keyRen, safeBlurRen, keyLookRen, locksafeRen, triangleRen, BobinaRen,  leftBobina, rightBobina;
	BoxCollider safeColid, safeCloseCol, safeOpenCol, dollCol, keyCol, keyLookCol, playerCol, locksafeCol, triangleCol, RightCol, BobinaCol;
	Transform BobinaTran;
	AudioSource keyLookAud, keyAud;


	/// <summary>
	/// Every field is looked up once by its exact scene name, and later code uses them without
	/// checks, so each named object and component must exist when Start runs.
	/// </summary>
	void Start()
	{
		safe = GameObject.Find ("201");
		safeClose = GameObject.Find ("safe1");
		safeOpen = GameObject.Find ("safe2");
		doll = GameObject.Find ("doll");
		key = GameObject.Find ("key");
		safeBlur = GameObject.Find ("dark");
		keyLook = GameObject.Find ("keyLook");
        player = GameObject.Find ("bobinaplayer");
		locksafe = GameObject.Find ("lock");
		triangle = GameObject.Find ("triangle");
		Right = GameObject.Find ("Right");
		Bobina = GameObject.Find ("safe_bobin");

		safeColid = safe.GetComponent<BoxCollider> ();
		safeCloseCol = safeClose.GetComponent<BoxCollider> ();
		safeOpenCol = safeOpen.GetComponent<BoxCollider> ();
		dollCol = doll.GetComponent<BoxCollider> ();
		keyCol = key.GetComponent<BoxCollider> ();
		keyLookCol = keyLook.GetComponent<BoxCollider> ();
        playerCol = player.GetComponent<BoxCollider>();
		triangleCol = triangle.GetComponent<BoxCollider> ();
		RightCol = Right.GetComponent<BoxCollider> ();
		BobinaCol = Bobina.GetComponent<BoxCollider> ();

		roomren = safe.GetComponent<SpriteRenderer> ();
		safeOpenren = safeOpen.GetComponent<SpriteRenderer> ();
		safeCloseren = safeClose.GetComponent<SpriteRenderer> ();
		dollRen = doll.GetComponent<SpriteRenderer> ();
		keyRen = key.GetComponent<SpriteRenderer> ();
		safeBlurRen = safeBlur.GetComponent<SpriteRenderer> ();
		keyLookRen = keyLook.GetComponent<SpriteRenderer> ();
		locksafeRen = locksafe.GetComponent<SpriteRenderer> ();
		triangleRen = triangle.GetComponent<SpriteRenderer> ();
		BobinaRen = Bobina.GetComponent<SpriteRenderer> ();
		leftBobina = GameObject.Find ("1").GetComponent<SpriteRenderer>();
		rightBobina = GameObject.Find ("2").GetComponent<SpriteRenderer>();

		keyLookAud = keyLook.GetComponent<AudioSource>();
		keyAud = key.GetComponent<AudioSource> ();

		BobinaTran = Bobina.GetComponent<Transform> ();
	}
		
	void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;

		if (Input.GetMouseButtonDown (0))
		{
			// Entering the view turns off the room and player colliders so later clicks cannot
			// re-enter, and leaves the safe colliders off until Time2 turns them on.
			if (safeColid.Raycast (ray, out hit, 100.0F) && cartinaPush.cartdown) 
			{	
				dollRen.enabled = false;
				dollCol.enabled = false;

				leftBobina.enabled = false;
				rightBobina.enabled = false;

				roomren.enabled = false;
				safeCloseren.enabled = true;
				locksafeRen.enabled = true;
				triangleRen.enabled = true;

				safeColid.enabled = false;
				playerCol.enabled = false;

				Inventory.showInventory = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
                StartCoroutine("Time2");
			}


			// Opening needs the lock solved and the open sprite not yet drawn, so clicking a safe
			// that is already open does nothing here.
			if (safeOpenCol.Raycast (ray, out hit, 100.0F) && cartinaPush.cartdown && !safeOpenren.enabled && OpenLock.lockOpen) 
			{
				GetComponent<AudioSource> ().Play ();

				RightCol.enabled = false;
				triangleCol.enabled = false;

				locksafeRen.enabled = false;
				triangleRen.enabled = false;
				safeCloseren.enabled = false;
				safeOpenren.enabled = true;

				// The key is drawn only while it is neither held nor already used on the janitor
				// door, and the reel only while it is not held and fewer than four are counted;
				// Time3 uses the same tests for their colliders.
				if(!Inventory.keyJanitorInv && !OpenJanitor.openDoorJanitor)
				keyRen.enabled = true;

				if(!Inventory.bobinaInv && Inventory.bobinaKol < 4)
				BobinaRen.enabled = true;
				
				StartCoroutine ("Time3");
			}


			// The safe and reel colliders go off so that only keyLook can be clicked, and its
			// collider is turned on at the end of Poster.
			if (keyCol.Raycast (ray, out hit, 100.0F) && cartinaPush.cartdown) 
			{
				safeCloseCol.enabled =false;
				safeOpenCol.enabled = false;

				keyCol.enabled = false;
				keyRen.enabled = false;
				keyLookRen.enabled = true;

				BobinaCol.enabled = false;

				keyAud.Play ();


                StartCoroutine("Poster");
			}

			// The reel's slot is the new item count: if InvetoryObjNum is 2, it becomes 3 and
			// bobinaNum is set to 3.
			if (BobinaCol.Raycast (ray, out hit, 100.0F) && cartinaPush.cartdown) 
			{	
				BobinaCol.enabled = false;
				StartCoroutine("TakeBobina");

				keyLookAud.Play();
				Inventory.bobinaInv = true;
				Inventory.InvetoryObjNum++;
				Inventory.bobinaNum = Inventory.InvetoryObjNum;
			}

			if (keyLookCol.Raycast (ray, out hit, 100.0F) && cartinaPush.cartdown) 
			{
				keyLookCol.enabled = false;
				keyLookRen.enabled = false;

				Inventory.keyJanitorInv = true;
				Inventory.InvetoryObjNum++;
				Inventory.keyJanitorNum = Inventory.InvetoryObjNum;
                keyLookAud.Play();

				StartCoroutine("PosterOff");
			}
		}



		// This runs after the blocks above in the same frame, but right after entering,
		// safeCloseCol is still off until Time2 fires, so a single click cannot both enter and
		// leave.
		if (Input.GetMouseButtonDown (0) && !safeOpenCol.Raycast (ray, out hit, 100.0F) && safeCloseCol.Raycast (ray, out hit, 100.0F) && cartinaPush.cartdown) 
		{
			if (Inventory.bobinaKol == 1 || Inventory.bobinaKol == 2) 
			{
				if (!ShowDoll.hidedoll && ShowDoll.dollaud) 
				{
					dollRen.enabled = true;
					dollCol.enabled = true;
				}
			}

			// With zero reels counted, only the left reel sprite is drawn.
			if (Inventory.bobinaKol > 0) 
			{
				leftBobina.enabled = true;
				rightBobina.enabled = true;
			} 
			else 
			{
				leftBobina.enabled = true;
				rightBobina.enabled = false;
			}

			roomren.enabled = true;
			safeCloseren.enabled = false;
			safeOpenren.enabled = false;
			keyRen.enabled = false;
			BobinaRen.enabled = false;
			locksafeRen.enabled = false;
			triangleRen.enabled = false;

			safeCloseCol.enabled = false;
			safeOpenCol.enabled = false;
			// The key and the reel left in the safe take no clicks from the room.
			StopCoroutine ("Time3");
			keyCol.enabled = false;
			BobinaCol.enabled = false;

			StartCoroutine ("Time");
			GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);
		}			
	}

	/// <summary>
	/// Because of the delay, the click that left the safe cannot also re-enter it through
	/// safeColid.
	/// </summary>
	IEnumerator Time()
	{
		yield return new WaitForSeconds (0.5f);
		safeColid.enabled = true;
		playerCol.enabled = true;
		RightCol.enabled = false;
		triangleCol.enabled = false;
	}

	IEnumerator Time2()
	{
		yield return new WaitForSeconds (0.5f);
		OpenLock.lockTrue = 0;
		safeOpenCol.enabled = true;
		safeCloseCol.enabled =true;
		RightCol.enabled = true;
		triangleCol.enabled = true;
	}

	/// <summary>
	/// The delay stops the click that opened the safe from also taking the key or the reel.
	/// </summary>
	IEnumerator Time3()
	{
		yield return new WaitForSeconds (0.5f);
		if (!Inventory.keyJanitorInv && !OpenJanitor.openDoorJanitor)
		keyCol.enabled = true;

		if (!Inventory.bobinaInv && Inventory.bobinaKol < 4)
		BobinaCol.enabled = true;

		RightCol.enabled = false;
		triangleCol.enabled = false;
	}

	/// <summary>
	/// Fades the reel over about twenty 0.04 s steps while it rises from y -0.9 by 0.023 per step.
	/// crestHit.trigerCrest1 stays false the whole time, which also blocks the TakeBobina and
	/// TakeScalpel pickups.
	/// </summary>
	IEnumerator TakeBobina()
	{
		crestHit.trigerCrest1 = false;
		BobinaRen.color = new Color(1f, 1f, 1f, 1f);	
		float Bobinay = -0.9f;

		for (float i = 1f; i > -0.05; i -= 0.05f)
		{	
			BobinaRen.color = new Color(1f, 1f, 1f, i);
			yield return new WaitForSeconds(0.04f);

			BobinaTran.position = new Vector3 ( -0.84f, Bobinay, -0.8f);
			Bobinay += 0.023f;
		}	
		crestHit.trigerCrest1 = true;
	}

    /// <summary>
    /// Each very short wait still lasts at least a frame, so alpha climbs from 0 in steps of 0.05
    /// to just under 0.8 before keyLook becomes clickable.
    /// </summary>
    IEnumerator Poster()
	{
		for (float i = 0; i < 0.8f; i+=0.05f) 
		{
			yield return new WaitForSeconds (0.0005f);
			safeBlurRen.color = new Color (1f, 1f, 1f, i);
		}
			
		keyLookCol.enabled = true;
    }

    /// <summary>
    /// After the fade out, this gives back the reel collider and both safe colliders that the key
    /// click turned off.
    /// </summary>
    IEnumerator PosterOff()
    {

        for (float i = 0.8f; i > 0f; i-=0.05f)
        {           
            yield return new WaitForSeconds(0.0005f);
            safeBlurRen.color = new Color(1f, 1f, 1f, i);
        }

		if(!Inventory.bobinaInv && Inventory.bobinaKol < 4)
        BobinaCol.enabled = true;

        safeCloseCol.enabled = true;
		safeOpenCol.enabled = true;
    }
}
