/*
 * Runs a four-digit combination chest. A click on the closed chest opens a close-up with four
 * digit wheels, and each click on a wheel steps its digit from 0 to 9. Update compares the digits
 * every frame with three fixed settings, and each setting opens one of three locks. Once all three
 * locks are open, OpenChest shows a gun and a key that can be clicked into the Inventory statics,
 * and a click on the close-up away from its parts returns to the room. The lock flags are static,
 * so progress survives closing and reopening the view, while the digits reset each time the view
 * opens.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LocketJanitor : MonoBehaviour
{
	/// <summary>
	/// These are public static, so the lock progress is shared by every instance and other classes
	/// can read it.
	/// </summary>
	public static bool janitorLock1;
	public static bool janitorLock2;
	public static bool janitorLock3;
	/// <summary>
	/// Set once all three locks have matched. After that, no lock check fires, and reopening the
	/// close-up shows the chest contents instead of the wheels.
	/// </summary>
	public static bool janitorLockOpen;

	private AudioSource shkatAud;

	private BoxCollider num1Col;
	private BoxCollider num2Col;
	private BoxCollider num3Col;
	private BoxCollider num4Col;
	
	private BoxCollider GunCol;
	private BoxCollider KeyCol;

	private BoxCollider shkat1Col;
	private BoxCollider shkat2Col;

	private SpriteRenderer shkat1Ren;
	private SpriteRenderer shkat2Ren;
	private SpriteRenderer shkat3Ren;
	
	private SpriteRenderer GunRen;
	private SpriteRenderer keyRen;
	/// <summary>
	/// The current digit of each wheel, from 0 to 9. They reset to 0 whenever the close-up opens
	/// while the chest is still locked.
	/// </summary>
	private int num1Count;
	private int num2Count;
	private int num3Count;
	private int num4Count;

	private SpriteRenderer LeftLock;
	private SpriteRenderer RightLock;
	private SpriteRenderer CentrLock;
		
	private SpriteRenderer LeftLockOpen;
	private SpriteRenderer RightLockOpen;
	private SpriteRenderer CentrLockOpen;

	/// <summary>
	/// An overlay whose alpha Poster and PosterOff fade to dim the room behind the close-up.
	/// </summary>
	private SpriteRenderer JanBlurRen;

	private BoxCollider HatCol;
	private BoxCollider Diary3Col;
	private BoxCollider JanPosterCol;
	private BoxCollider LeverOnCol;

	/// <summary>
	/// Caches components by scene object name. Each named object must exist and carry the requested
	/// component, because the cached references are used later without checks.
	/// </summary>
	void Start()
	{
		shkatAud = GameObject.Find("shkatoolka2").GetComponent<AudioSource>();
		GunCol = GameObject.Find("gunstar").GetComponent<BoxCollider>();
		KeyCol = GameObject.Find("203_key").GetComponent<BoxCollider>();	
		GunRen = GameObject.Find("gunstar").GetComponent<SpriteRenderer>();
		keyRen = GameObject.Find("203_key").GetComponent<SpriteRenderer>();
		
		HatCol = GameObject.Find("hat").GetComponent<BoxCollider>();
		Diary3Col = GameObject.Find("Diary3").GetComponent<BoxCollider>();
		JanPosterCol = GameObject.Find("janitors2").GetComponent<BoxCollider>();	
		LeverOnCol = GameObject.Find("lever_on").GetComponent<BoxCollider>();	
		
		shkat1Col = GameObject.Find("shkatoolka1").GetComponent<BoxCollider>();
		shkat2Col = GameObject.Find("shkatoolka2").GetComponent<BoxCollider>();
		shkat1Ren = GameObject.Find("shkatoolka1").GetComponent<SpriteRenderer>();
		shkat2Ren = GameObject.Find("shkatoolka2").GetComponent<SpriteRenderer>();
		shkat3Ren = GameObject.Find("shkatoolka3").GetComponent<SpriteRenderer>();
		num1Col = GameObject.Find("shkatoolka1/1num").GetComponent<BoxCollider>();
		num2Col = GameObject.Find("shkatoolka1/2num").GetComponent<BoxCollider>();
		num3Col = GameObject.Find("shkatoolka1/3num").GetComponent<BoxCollider>();
		num4Col = GameObject.Find("shkatoolka1/4num").GetComponent<BoxCollider>();

		LeftLock = GameObject.Find("1lock1").GetComponent<SpriteRenderer>();
		RightLock = GameObject.Find("2lock1").GetComponent<SpriteRenderer>();
		CentrLock = GameObject.Find("3lock1").GetComponent<SpriteRenderer>();
	
		LeftLockOpen = GameObject.Find("1lock2").GetComponent<SpriteRenderer>();
		RightLockOpen = GameObject.Find("2lock2").GetComponent<SpriteRenderer>();
		CentrLockOpen = GameObject.Find("3lock2").GetComponent<SpriteRenderer>();

		JanBlurRen = GameObject.Find("dark2").GetComponent<SpriteRenderer>();
	}
	
	void Update()
	{
		// This runs every frame before the click handling, so a digit changed by a click is tested
		// on the next frame. For example, wheels at 0, 3, 1, 0 open the left lock, and requiring
		// janitorLock1 to be false makes the sound play only once.
		if ((num1Count == 0) && (num2Count == 3) && (num3Count == 1) && (num4Count == 0) && (janitorLock1 == false) && (janitorLockOpen == false))
		{
			AudioSource lockAud = GetComponent<AudioSource>();
			lockAud.Play();

			LeftLockOpen.enabled = true;
			janitorLock1 = true;
		}
		if ((num1Count == 0) && (num2Count == 5) && (num3Count == 0) && (num4Count == 5) && (janitorLock2 == false) && (janitorLockOpen == false))
		{
			AudioSource lockAud = GetComponent<AudioSource>();
			lockAud.Play();

			janitorLock2 = true;
			RightLockOpen.enabled = true;
		}
		if ((num1Count == 0) && (num2Count == 4) && (num3Count == 0) && (num4Count == 9) && (janitorLock3 == false) && (janitorLockOpen == false))
		{
			AudioSource lockAud = GetComponent<AudioSource>();
			lockAud.Play();

			janitorLock3 = true;
			CentrLock.enabled = false;
			CentrLockOpen.enabled = true;
		}
		// Resetting janitorLock3 makes this condition false on the next frame, so the wheels are
		// locked and OpenChest starts only once. The checks above also stay off, because
		// janitorLockOpen is now true.
		if ((janitorLock1 == true) &&(janitorLock2 == true) &&(janitorLock3 == true))
		{
			janitorLockOpen = true;
			janitorLock3 = false;

			num1Col.enabled = false;
			
			num2Col.enabled = false;
			
			num3Col.enabled = false;
			
			num4Col.enabled = false;
			StartCoroutine("OpenChest");

		}
	
		// The ray is rebuilt every frame but used only on a left-button press. Each collider test
		// below is independent, so one click can satisfy more than one branch.
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{	
			// Clicking the closed chest opens the close-up. Room colliders are switched off so
			// that clicks reach only the chest, and the inventory and controls are hidden.
			if (shkat2Col.Raycast(ray, out hit, 100.0f))
			{
				HatCol.enabled = false;
				Diary3Col.enabled = false;
				JanPosterCol.enabled = false;
				LeverOnCol.enabled = false;

				Inventory.showInventory = false;
				GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
				// Poster fades the overlay in and only then enables the digit wheels.
				StartCoroutine("Poster");

				shkat2Col.enabled = false;
				shkat2Ren.enabled = false;

				// Before the chest is unlocked, the close-up shows the wheels reset to 0 and draws
				// each lock open or closed from its static flag.
				if (janitorLockOpen == false)
				{
					shkat1Ren.enabled = true;
					
					num1Count = 0;
					num2Count = 0;
					num3Count = 0;
					num4Count = 0;

					GameObject.Find("num1Text").GetComponent<Text>().text = num1Count + string.Empty;
					GameObject.Find("num2Text").GetComponent<Text>().text = num2Count + string.Empty;
					GameObject.Find("num3Text").GetComponent<Text>().text = num3Count + string.Empty;
					GameObject.Find("num4Text").GetComponent<Text>().text = num4Count + string.Empty;

					if (janitorLock1 == false)
					{
						LeftLock.enabled = true;
					}
					if (janitorLock1 == true)
					{
						LeftLockOpen.enabled = true;
					}
				
					if (janitorLock2 == false)
					{
						RightLock.enabled = true;
					}
					if (janitorLock2 == true)
					{
						RightLockOpen.enabled = true;
					}
				
					if (janitorLock3 == false)
					{
						CentrLock.enabled = true;
					}
					if (janitorLock3 == true)
					{
						CentrLockOpen.enabled = true;
					}
				}

				// After unlocking, the contents appear instead. The gun shows only if it is not
				// yet in the inventory, and the key only while door 203 is closed and keyHoreNum
				// is still 0.
				if (janitorLockOpen == true)
				{
					if (Inventory.gunInv == false)
					{
						GunCol.enabled = true;
						GunRen.enabled = true;
					}

					if ((Open203.openDoor203 == false) && (Inventory.keyHoreNum == 0))
					{
						KeyCol.enabled = true;
						keyRen.enabled = true;
					}

					shkat3Ren.enabled = true;
				}
	
				// Time1 enables shkat1Col after 0.3 s, so the click that opened the close-up
				// cannot also reach the closing branch below in the same frame.
				StartCoroutine("Time1");
			}

			// A click counts as closing the close-up only when it misses every wheel and both
			// items, so choosing a digit or picking up an item keeps the view open.
			if (shkat1Col.Raycast(ray, out hit, 100.0f) && !num1Col.Raycast(ray, out hit, 100.0f) && !KeyCol.Raycast(ray, out hit, 100.0f) && !GunCol.Raycast(ray, out hit, 100.0f) && !num2Col.Raycast(ray, out hit, 100.0f) && !num3Col.Raycast(ray, out hit, 100.0f) && !num4Col.Raycast(ray, out hit, 100.0f))
			{
				// Room colliders come back according to other classes' progress flags. The hat
				// returns unless diary3 is set, the lever only at numPoster 3 before levertriger,
				// and the poster while numPoster is below 3.
				if (ButDiary.diary3 == false)
				{
					HatCol.enabled = true;
				}
				else
				{
					HatCol.enabled = false;
				}

				if ((ShowJanitor.numPoster == 3) && (ShowJanitor.levertriger == false))
				{
					LeverOnCol.enabled = true;
				}

				if (ShowJanitor.numPoster < 3)
				{
					JanPosterCol.enabled = true;
				}

				GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
				StartCoroutine("PosterOff");
				// A chest still about to open shows its contents on the next look, not over the room.
				StopCoroutine("OpenChest");

				// Everything the close-up showed is hidden and the wheel texts are cleared. The
				// digit counts are kept, but they reset on the next opening before unlock.
				shkat1Col.enabled = false;

				GunCol.enabled = false;
				GunRen.enabled = false;
				
				KeyCol.enabled = false;
				keyRen.enabled = false;

				shkat3Ren.enabled = false;

				LeftLock.enabled = false;
				LeftLockOpen.enabled = false;
				
				RightLock.enabled = false;
				RightLockOpen.enabled = false;
				
				CentrLock.enabled = false;
				CentrLockOpen.enabled = false;

				num1Col.enabled = false;
				
				num2Col.enabled = false;
				
				num3Col.enabled = false; 

				num4Col.enabled = false;

				shkat1Ren.enabled = false;
				shkat2Ren.enabled = true;

				GameObject.Find("num1Text").GetComponent<Text>().text = string.Empty;
				GameObject.Find("num2Text").GetComponent<Text>().text = string.Empty;
				GameObject.Find("num3Text").GetComponent<Text>().text = string.Empty;
				GameObject.Find("num4Text").GetComponent<Text>().text = string.Empty;

				// Time2 re-enables the closed-chest collider after 0.3 s, for the same reason as
				// Time1.
				StartCoroutine("Time2");
			}
			
			if (GunCol.Raycast(ray, out hit, 100.0f))
			{
				// InvetoryObjNum counts the items picked up, and the new count becomes the gun's
				// slot. For example, with two items already held, the gun gets slot 3. All four
				// inventory buttons are cleared before buttonPick is broadcast.
				StartCoroutine("TakeGun");

				Inventory.gunInv = true;
				Inventory.InvetoryObjNum++;
				Inventory.gunNum = Inventory.InvetoryObjNum;

				Inventory.buttonInv1 = false;
				Inventory.buttonInv2 = false;
				Inventory.buttonInv3 = false;
				Inventory.buttonInv4 = false;
				GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);

				GunCol.enabled = false;
			}

			if (KeyCol.Raycast(ray, out hit, 100.0f))
			{
				StartCoroutine("TakeKey"); 

				Inventory.keyHoreInv = true;
				Inventory.InvetoryObjNum++;
				// The key gets its slot the same way as the gun. The reopen branch checks
				// keyHoreNum to decide whether to show the key.
				Inventory.keyHoreNum = Inventory.InvetoryObjNum;

				Inventory.buttonInv1 = false;
				Inventory.buttonInv2 = false;
				Inventory.buttonInv3 = false;
				Inventory.buttonInv4 = false;
				GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);

				KeyCol.enabled = false;
			}

			if (num1Col.Raycast(ray, out hit, 100.0f))
			{
				shkatAud.Play();

				// Each wheel wraps around, so a click at 9 gives 0 and a click at 4 gives 5.
				if (num1Count < 9)
				{
					num1Count++;
				}
				else
				{	
					num1Count = 0;
				}
				
				GameObject.Find("num1Text").GetComponent<Text>().text = num1Count + string.Empty;
			}	

			if (num2Col.Raycast(ray, out hit, 100.0f))
			{
				shkatAud.Play();

				if (num2Count < 9)
				{
					num2Count++;
				}
				else
				{	
					num2Count = 0;
				}
				
				GameObject.Find("num2Text").GetComponent<Text>().text = num2Count + string.Empty;
			}	

			if (num3Col.Raycast(ray, out hit, 100.0f))
			{
				shkatAud.Play();

				if (num3Count < 9)
				{
					num3Count++;
				}
				else
				{	
					num3Count = 0;
				}
				
				GameObject.Find("num3Text").GetComponent<Text>().text = num3Count  + string.Empty;
			}	

			if (num4Col.Raycast(ray, out hit, 100.0f))
			{
				shkatAud.Play();

				if (num4Count < 9)
				{
					num4Count++;
				}
				else
				{	
					num4Count = 0;
				}
				
				GameObject.Find("num4Text").GetComponent<Text>().text = num4Count + string.Empty;
			}
		}
	}
			
	IEnumerator Time1()
	{
		yield return new WaitForSeconds(.3f);

		shkat1Col.enabled = true;	
	}

	IEnumerator Time2()
	{
		yield return new WaitForSeconds(.3f);

		shkat2Col.enabled = true;	
	}

	IEnumerator Poster()
	{
		// Twelve steps raise alpha from 0 to 0.55. Each 0.0005 s wait lasts at least one frame, so
		// the fade takes about twelve frames.
		for(float t = .00f; t < .6f; t += .05f)
		{
			yield return new WaitForSeconds(.0005f);
			
			JanBlurRen.color = new Color(1.0f, 1.0f, 1.0f, t);	
		}
	
		// The wheels are enabled only after the fade and only while the chest is still locked.
		if (janitorLockOpen == false)
		{
			num1Col.enabled = true;			
			
			num2Col.enabled = true;
			
			num3Col.enabled = true;
			
			num4Col.enabled = true;
		}
		
	}
	
	IEnumerator PosterOff()
	{
		// Mirrors Poster by stepping alpha down from 0.6 in steps of 0.05. The loop ends before
		// reaching 0, so the last alpha it sets is about 0.05.
		for(float t = .6f; t > .00f; t -= .05f)
		{
			yield return new WaitForSeconds(.0005f);

			JanBlurRen.color = new Color(1.0f, 1.0f, 1.0f, t);
		}
	}

	IEnumerator OpenChest()
	{
		// Waits 0.5 s after the last lock matches, then plays the chest sound, clears the wheel
		// texts and shows the gun and key.
		yield return new WaitForSeconds(.5f);

		AudioSource audio = GameObject.Find("shkatoolka3").GetComponent<AudioSource>();
		audio.Play();

		GameObject.Find("num1Text").GetComponent<Text>().text = string.Empty;
		GameObject.Find("num2Text").GetComponent<Text>().text = string.Empty;
		GameObject.Find("num3Text").GetComponent<Text>().text = string.Empty;
		GameObject.Find("num4Text").GetComponent<Text>().text = string.Empty;

		GunCol.enabled = true;
		GunRen.enabled = true;
				
		KeyCol.enabled = true;
		keyRen.enabled = true;
				
		shkat3Ren.enabled = true;
		shkat2Ren.enabled = false;
	}
		
	IEnumerator TakeGun()
	{
		// crestHit.trigerCrest1 is held false for the whole animation and set back to true at the
		// end.
		crestHit.trigerCrest1 = false;

		AudioSource GunAud = GameObject.Find("gunstar").GetComponent<AudioSource>();
		GunAud.Play();

		GunRen.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		
		// Alpha falls from 1 by 0.05 on each 0.04 s step, about 21 steps or 0.84 s in all. Over
		// the same steps the gun's y rises by 0.023 each time, from 0.41 to about 0.87.
		for(float t = 1.0f, b = .41f; t > -.05; t -= .05f, b += .023f)
		{
			GunRen.color = new Color(1.0f, 1.0f, 1.0f, t);
			yield return new WaitForSeconds(.04f);

			Transform GunTran = GameObject.Find("gunstar").GetComponent<Transform>();
			GunTran.position = new Vector3(.7f, b, -6.0f);
		}
		
		GunRen.enabled = false;

		crestHit.trigerCrest1 = true;
	}
	

	IEnumerator TakeKey()
	{
		crestHit.trigerCrest1 = false;

		AudioSource KeyAud = GameObject.Find("203_key").GetComponent<AudioSource>();
		KeyAud.Play();

		keyRen.color = new Color(1, 1, 1, 1);
		
		// Uses the same fade and rise as the gun, starting at y 0.33 with x fixed at -2.92.
		for(float t = 1.0f, b = .33f; t > -.05; t -= .05f, b += .023f)
		{
			keyRen.color = new Color(1.0f, 1.0f, 1.0f, t);
			yield return new WaitForSeconds(.04f);

			Transform KeyTran = GameObject.Find("203_key").GetComponent<Transform>();
			KeyTran.position = new Vector3(-2.92f, b, -6.0f);
		}
		
		keyRen.enabled = false;

		crestHit.trigerCrest1 = true;
	}
	
}
