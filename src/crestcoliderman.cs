/*
 * Handles the dark figure blocking the path. If the static mangone shows the figure was already
 * driven off, Start destroys ManDark and Crest. A click while crestHit.crestInventory and
 * buttonInv1 are set marks mangone, runs the crest and exit animations, clears buttonInv1 and
 * offers one button to Scane8. A click with neither inventory button set instead hides the
 * inventory and broadcasts Screamer to the camera, plus HideWell and HideMenu to ContrlPanel.
 */
using UnityEngine;
using System.Collections;

public class crestcoliderman : MonoBehaviour {

	/// <summary>
	/// Static, so once set it persists across scene loads and makes every later Start remove the
	/// figure and the crest.
	/// </summary>
	public static bool mangone;

	private GameObject anchor;
	private GameObject crest;

	void Start () {


		// Both objects are looked up once here and later destroyed either in Start or by the
		// coroutines.
		anchor = GameObject.FindWithTag ("ManDark");
		crest = GameObject.FindWithTag ("Crest");

		if (mangone) {
			Destroy (anchor);
			Destroy (crest);
		}
	}

	void Update () {
	

		if (Input.GetMouseButtonDown(0) ) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Holding the crest is not enough: buttonInv1 must also be set when the click lands.
			if (GetComponent<Collider>().Raycast (ray, out hit, 100f) && crestHit.crestInventory && Inventory.buttonInv1) {



				// Disabling the collider keeps the sequence from restarting while its coroutines
				// are still running.
				GetComponent<Collider>().enabled = false;


				mangone = true;
				StartCoroutine ("ShowCrest");


				Inventory.buttonInv1 = false;

				object[] but3MassageArray = new object[2];
				if(Inventory.lang == 1){
					but3MassageArray[0] = "Пройти дальше";
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы достали крест, и в этот момент человека в черном забила дрожь, и он унесся вдаль. Вам показалось, что он буквально превратился в облако едкого дыма. Страх окутывает вас, но выхода нет, придется идти дальше.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 2){
					but3MassageArray[0] = "Go Forth";
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You take out the crucifix and at that very moment the dark man starts to tremble. He literally turns into a cloud of black smoke and flies away. You're frightened. Now the path is clear.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 3){
					but3MassageArray[0] = "Aller tout droit";
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sors le crucifix et à ce moment l'homme sombre commence à trembler. Il s'est littéralement transformé en un nuage de fumée noire et s'est envolé. Tu est transi de peur. La voie est libre maintenant.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 4){
					but3MassageArray[0] = "Gahan geradeaus";
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie rausziehen das Kreuz. Schwarzer Mann begann zu zittern und lief weg. Sie dachte, dass er buchstäblich in eine Wolke von beißendem Rauch verwandelt. Angst umgibt Sie, aber es gibt kein Entkommen, es notwendig ist, weiter zu gehen.", SendMessageOptions.DontRequireReceiver);
				}
				but3MassageArray[1] = "Scane8";
				GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", but3MassageArray, SendMessageOptions.DontRequireReceiver);

				}

				// This path ignores crest possession; it depends only on both inventory buttons
				// being clear.
				if (GetComponent<Collider> ().Raycast (ray, out hit, 100f) && !Inventory.buttonInv1 && !Inventory.buttonInv2) {

				GetComponent<Collider> ().enabled = false;
				Inventory.showInventory = false;
				
				GameObject.Find ("Main Camera").BroadcastMessage ("Screamer", SendMessageOptions.DontRequireReceiver);
				
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideWell", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideMenu", SendMessageOptions.DontRequireReceiver);
				
				}
		}
	
	}


	/// <summary>
	/// Timeline from the click: the crest animation starts at 0 s. At 1.3 s the anchorMan sound and
	/// animation stop, the ManGonaAnim sound and animator start, and "man" is destroyed. The crest
	/// is destroyed at 2.8 s, and Hide removes the ManGonaAnim sprite and the anchor at 3.3 s.
	/// </summary>
	IEnumerator ShowCrest(){

		crest.GetComponent<Animation> ().Play ();
		yield return new WaitForSeconds (1.3f);

		GameObject.Find ("anchorMan").GetComponent<AudioSource>().Stop();
		GameObject.Find ("anchorMan").GetComponent<Animation>().Stop();

		GameObject.FindWithTag ("ManGonaAnim").GetComponent<AudioSource> ().Play ();
		GameObject.FindWithTag ("ManGonaAnim").GetComponent<Animator> ().enabled = true;
		
		Destroy (GameObject.Find ("man"));

		StartCoroutine ("Hide");

		yield return new WaitForSeconds (1.5f);
		Destroy (crest);
	}

	IEnumerator Hide(){
		// Hide is started from ShowCrest at 1.3 s, so this wait ends at 3.3 s, after the crest is
		// already gone.
		yield return new WaitForSeconds (2f);
		GameObject.FindWithTag ("ManGonaAnim").GetComponent<SpriteRenderer> ().enabled = false;
		Destroy (anchor);
	}
}
