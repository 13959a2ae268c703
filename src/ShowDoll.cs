/*
 * Runs the doll prop. At scene start, the reel count in Inventory decides whether the doll is
 * shown. The first click on the doll flashes a curtain sprite with a message in the chosen
 * language. A second click starts the screamer animation, stops the reel audio that matches the
 * count and language, and after a delay sets deadScane2.dead.
 */
using UnityEngine;
using System.Collections;

public class ShowDoll : MonoBehaviour 
{
	GameObject Shtora, Screamer;
	SpriteRenderer ShtoraRen, dollRen;
	AudioSource ShtoraAud, ScreamerAud;
	BoxCollider dollCol;
	/// <summary>
	/// Public static so that SafeScreen can read them when it decides whether to show the doll
	/// again.
	/// </summary>
	public static bool dollaud, hidedoll;
	/// <summary>
	/// Counts clicks on the doll: 0 means it has not been touched, 1 means it has been clicked
	/// once, and 2 means the screamer has run.
	/// </summary>
	int dolltriger;
	Animator ScreamerAnim;


	void Start () 
	{		
		Shtora = GameObject.Find ("click_baby");
		Screamer = GameObject.Find ("flyscr"); 

		ShtoraRen = Shtora.GetComponent<SpriteRenderer> ();
		ShtoraAud = Shtora.GetComponent<AudioSource> ();;
		ScreamerAud = Screamer.GetComponent<AudioSource> ();

		dollRen = GetComponent<SpriteRenderer> ();
		dollCol = GetComponent<BoxCollider> ();
		ScreamerAnim = Screamer.GetComponent<Animator> ();
		ScreamerAnim.enabled = false;

		// A count of 1 shows the doll and makes it clickable, a count of 2 hides it, and any other
		// count keeps the scene's setup.
		if (Inventory.bobinaKol == 1) 
		{
			dollRen.enabled = true;
			dollCol.enabled = true;
		}

		if (Inventory.bobinaKol == 2) 
		{
			dollRen.enabled = false; 
		}
	}


	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			// Both checks run on the same click, but this block turns dollCol off first, so the
			// second check cannot also fire; Show turns the collider back on 0.75 s later.
			if (dollCol.Raycast (ray, out hit, 100.0F) && dolltriger == 0) 
			{
				dollCol.enabled = false;
				dolltriger += 1;

				// A lang value from 1 to 4 picks Russian, English, French or German; any other
				// value shows no text.
				if (Inventory.lang == 1)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы попытались взять куклу. Грянул гром. Кажется, что в свете молнии вы увидели силуэт.", SendMessageOptions.DontRequireReceiver);
				if (Inventory.lang == 2)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You try to pick up the doll, but a lightning strike scares you.", SendMessageOptions.DontRequireReceiver);
				if (Inventory.lang == 3)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu essayes de récupérer la poupée, mais un éclair t'effrayes.", SendMessageOptions.DontRequireReceiver);
				if (Inventory.lang == 4)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie haben versucht, die Puppe zu nehmen. Donner klang. Sie sah die Silhouette im Licht der Blitze.", SendMessageOptions.DontRequireReceiver);

				StartCoroutine("Show");
			}

			if (dollCol.Raycast (ray, out hit, 100.0F) && dolltriger == 1) 
			{
				dollCol.enabled = false;
				dolltriger += 1;

				ScreamerAnim.enabled = true;
				ScreamerAnim.Play (0);
				ScreamerAnim.speed = 2.0f;

				//выключение аудио с бобиной
				if (Inventory.bobinaKol == 1) {
					if (Inventory.lang == 1) {
						var bibaAud = GameObject.Find ("bobinaAnim/bobina1Rus").GetComponent<AudioSource> ();
						bibaAud.Stop ();
					}

					if (Inventory.lang != 1) {
						var bibaAud = GameObject.Find ("bobinaAnim/bobina1Eng").GetComponent<AudioSource> ();
						bibaAud.Stop ();
					}
				}

				if (Inventory.bobinaKol == 2) {
					if (Inventory.lang == 1) {
						var bibaAud = GameObject.Find ("bobinaAnim/bobina2Rus").GetComponent<AudioSource> ();
						bibaAud.Stop ();
					}

					if (Inventory.lang != 1) {
						var bibaAud = GameObject.Find ("bobinaAnim/bobina2Eng").GetComponent<AudioSource> ();
						bibaAud.Stop ();
					}
				}

				if (Inventory.bobinaKol == 3) {
					if (Inventory.lang == 1) {
						var bibaAud = GameObject.Find ("bobinaAnim/bobina3Rus").GetComponent<AudioSource> ();
						bibaAud.Stop ();
					}

					if (Inventory.lang != 1) {
						var bibaAud = GameObject.Find ("bobinaAnim/bobina3Eng").GetComponent<AudioSource> ();
						bibaAud.Stop ();
					}
				}

				if (Inventory.bobinaKol == 4) {
					if (Inventory.lang == 1) {
						var bibaAud = GameObject.Find ("bobinaAnim/bobina4Rus").GetComponent<AudioSource> ();
						bibaAud.Stop ();
					}

					if (Inventory.lang != 1) {
						var bibaAud = GameObject.Find ("bobinaAnim/bobina4Eng").GetComponent<AudioSource> ();
						bibaAud.Stop ();
					}
				}

				StartCoroutine("Show2");
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
			}
		}
	}


	IEnumerator Show()
	{
		ShtoraAud.Play ();
		ShtoraRen.enabled = true;
		yield return new WaitForSeconds (0.05f);
		ShtoraRen.enabled = false;
		yield return new WaitForSeconds (0.7f);
        dollCol.enabled = true;
	}


	/// <summary>
	/// Moves the screamer to a fixed position and hides the doll before setting the death flag and
	/// playing the scream.
	/// </summary>
	IEnumerator Show2()
	{
		yield return new WaitForSeconds (0.5f);

		Screamer.transform.position = new Vector3(0f, 0f, -0.495f);
		GetComponent<SpriteRenderer> ().enabled = false;
		deadScane2.dead = true;

		ScreamerAud.Play ();
	}
}
