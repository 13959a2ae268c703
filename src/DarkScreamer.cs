/*
 * Runs a timed blackout in the room, then a scare that fires if the player keeps a flashlight on
 * in the dark. Update polls static flags owned by other scripts (UnderBed.darkroom,
 * Inventory.flashLightOn, and the LookMashinka keys). The first time darkroom is set, Update
 * starts Light, which swaps to the dark sprite and disables the room's colliders after three
 * seconds. Once it is dark, switching the flashlight on shows a lit sprite, restores the colliders
 * and starts Screamer, and switching it off reverses that. The public static flags are shared with
 * other scripts, so offscreamer can suppress the scare from outside.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DarkScreamer : MonoBehaviour {
	/// <summary>
	/// These statics outlive this component. screamerDarkStart stays true after the first trigger,
	/// so the blackout can start only once while it is set.
	/// </summary>
	public static bool screamerDarkStart;
	public static bool svettriger;
	public static bool offscreamer;
	/// <summary>
	/// Light sets this flag when the power cut happens. Until then, Update ignores the flashlight
	/// entirely.
	/// </summary>
	private bool svetOff;

	private GameObject mainOffLight;
	private GameObject mainOff;
	private GameObject mainDark;
	private GameObject mainOn;
	private GameObject Screamer202;

	private BoxCollider mainOnCol;
	private BoxCollider mainOffCol;
	private BoxCollider mainDarkCol;

	private SpriteRenderer mainOffLightRen;
	private SpriteRenderer mainOffRen;
	private SpriteRenderer mainDarkRen;

	private Animator Screamer202Anim;

	void Start () 
	{
		mainOn = GameObject.Find ("202_1");
		mainOff = GameObject.Find ("202_2");
		mainOffLight = GameObject.Find ("202_4");
		mainDark = GameObject.Find ("202_3");
		Screamer202 = GameObject.Find ("Screamer2");

		mainOnCol = mainOn.GetComponent<BoxCollider>();
		mainOffCol = mainOff.GetComponent<BoxCollider>();
		mainDarkCol = mainDark.GetComponent<BoxCollider>();

		mainOffLightRen = mainOffLight.GetComponent<SpriteRenderer>();
		mainOffRen = mainOff.GetComponent<SpriteRenderer>();
		mainDarkRen = mainDark.GetComponent<SpriteRenderer>();

		Screamer202Anim = Screamer202.GetComponent<Animator> ();

		// The Animator starts disabled. Screamer treats its enabled state as a once-only guard,
		// and enabling it is what plays the scare animation.
		Screamer202Anim.enabled = false;
	}

	void Update ()
	{
		// The flashlight taken with no code typed (UnderBed.darkroom) starts the blackout.
		if (UnderBed.darkroom == true && screamerDarkStart == false)
		{
			screamerDarkStart = true;
			StartCoroutine ("Light");
		}
		// svettriger records the last flashlight state, so each branch runs only on a change
		// rather than every frame. If either LookMashinka key is true, neither branch runs.
		if (screamerDarkStart == true && svetOff == true) 
		{
			if (Inventory.flashLightOn == true && svettriger == false && screamerDarkStart == true && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false)
			{
				mainOffLightRen.enabled = true;
				mainDarkRen.enabled = false;

				mainOnCol.enabled = true;
				mainOffCol.enabled = true;
				mainDarkCol.enabled = true;
				svettriger = true;
				// A Screamer coroutine started here gives up on its own if the light goes off
				// before its checks finish.
				StartCoroutine ("Screamer");
			}
			if (Inventory.flashLightOn == false && svettriger == true && screamerDarkStart == true && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false)
			{
				mainOffLightRen.enabled = false;
				mainDarkRen.enabled = true;

				mainOnCol.enabled = false;
				mainOffCol.enabled = false;
				mainDarkCol.enabled = false;
				svettriger = false;
			}
		}
	}

	IEnumerator Light ()
	{
		// The power cut happens three seconds after the trigger, not in the same frame.
		yield return new WaitForSeconds(3f);
		AudioSource electroAud = GameObject.Find ("electro_202").GetComponent<AudioSource> ();
		electroAud.Play ();
		mainOffRen.enabled = false;
		mainDarkRen.enabled = true;

		mainOnCol.enabled = false;
		mainOffCol.enabled = false;
		mainDarkCol.enabled = false;
		svetOff = true;
		if (Inventory.lang == 1)
		{
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Внезапно вырубилось электричество. Проделки грозы?", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 2)
		{
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Oh my. The lights went out. Is it because of the thunderstorm?", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 3)
		{
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Oh mon dieu. Les lumières se sont éteintes. Est-ce à cause de la tempête?", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 4)
		{
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Plötzlich wird der Elektrizität ohnmächtig wurde. Tricks von einem Gewitter?", SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// The flashlight must stay on through five checks, one second apart. If svettriger,
	/// offscreamer or either key changes before any check, the coroutine ends without a scare. For
	/// example, switching the light off at 2.5 s fails the check at 3 s.
	/// </summary>
	IEnumerator Screamer ()
	{
		yield return new WaitForSeconds(1f);
		if (svettriger == true && Screamer202Anim.enabled == false && offscreamer == false && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false) 
		{
			yield return new WaitForSeconds(1f);
			if (svettriger == true && Screamer202Anim.enabled == false && offscreamer == false && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false) 
			{
				yield return new WaitForSeconds(1f);
				if (svettriger == true && Screamer202Anim.enabled == false && offscreamer == false && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false) 
				{
					yield return new WaitForSeconds(1f);
					if (svettriger == true && Screamer202Anim.enabled == false && offscreamer == false && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false) 
					{
						yield return new WaitForSeconds(1f);
						if (svettriger == true && Screamer202Anim.enabled == false && offscreamer == false && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false) 
						{
							mainOnCol.enabled = false;
							mainOffCol.enabled = false;
							mainDarkCol.enabled = false;

							// Hides the inventory and controls so the player cannot act during the
							// scare, then sets the static deadScane2.dead flag.
							Inventory.showInventory = false;
							GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
							AudioSource audioscreamer = GetComponent<AudioSource> ();
							audioscreamer.Play ();
							Screamer202Anim.enabled = true;
							Screamer202Anim.Play (0);
							deadScane2.dead = true;
						}
					}
				}
			}
		}
	}
}
