/*
 * Handles a rope that can be taken once. Start removes the ManDark object if the key, the rope or
 * combinv is already held; otherwise it starts an endless sway on that object. A click on the rope
 * plays a sound, disables the collider, records hangNum from HookHit.hookInventory, shows text,
 * and fades the rope while sliding it down. The static hangInventory set on that click persists
 * across scene loads, so the next Start takes the removal branch.
 */
using UnityEngine;
using System.Collections;

public class HangHit : MonoBehaviour {

	/// <summary>
	/// Static, so it outlasts this component and is read by Start on later visits.
	/// </summary>
	public static bool hangInventory;
	public static int hangNum;

	public BoxCollider hangcolid;
	void Start () {

		hangcolid = GetComponent<BoxCollider> ();
		if (Inventory.keyinv || hangInventory || Inventory.combinv) {
			Destroy (GameObject.FindWithTag ("ManDark"));
		} else {
			// Only a man who stays sways: rotate would keep a destroyed one and fail on a later step.
			StartCoroutine ("rotate");
		}
	}

	IEnumerator rotate () {
		var ManDark = GameObject.FindWithTag ("ManDark");

		// i is never advanced, so the sway repeats for as long as the coroutine's object lives.
		// One cycle turns +1.4°, −2.8°, then +1.4° in 0.2° steps, ending where it began after 28
		// steps of 0.1 s, 2.8 s in all.
		for (int i = 0; i < 100; ) {
			for(int y = 0; y < 7; y++)
			{
			ManDark.transform.Rotate (0f, 0f, 0.2f);
			yield return new WaitForSeconds (0.1f);
			}
			for(int y = 0; y < 14; y++)
			{  
			ManDark.transform.Rotate (0f, 0f, -0.2f);
			yield return new WaitForSeconds (0.1f);
			}
			for(int y = 0; y < 7; y++)
			{
			ManDark.transform.Rotate (0f, 0f, 0.2f);
			yield return new WaitForSeconds (0.1f);
			}

		}
	}
       

	IEnumerator Fade () {


		GameObject hangObj = GameObject.FindWithTag ("Hang");
		
		SpriteRenderer renderer = hangObj.GetComponent<SpriteRenderer> ();
		
		renderer.color = new Color (1f, 1f, 1f, 1);

		// Alpha falls 0.05 per step, about 20 steps of 0.04 s, roughly 0.8 s. Over that time y
		// drops 0.023 per step, about 0.46 below 1.27.
		float i = 1f;
		float y = 1.27f;


		while (i > 0) {
			renderer.color = new Color (1f, 1f, 1f, i);

			yield return new WaitForSeconds (0.04f);
			// The position is written after each wait, with x fixed at -3.81 and only y moving.
			hangObj.transform.position = new Vector3(-3.81f, y, 0f);
			y -= 0.023f;
			i -= 0.05f;
		}
		yield return new WaitForSeconds (0.55f);
		Destroy (hangObj);
		}
	
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if(hangcolid.Raycast(ray, out hit, 100f)){

				AudioSource newaudio = GetComponent<AudioSource>();
				newaudio.Play ();
				
				// Disabling the collider stops later clicks from hitting the rope, so hangNum, the
				// text and the fade are set only once.
				hangcolid.enabled = false;

				if(HookHit.hookInventory){
				hangNum = 3;
				}else{
				hangNum = 2;
				}

				if(Inventory.lang == 1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы дергаете за петлю висельника, она с легкостью падает вам в руки. Узел ослаб, видимо она висит здесь очень давно.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You grab the rope and it slips into your hands easily. Looks like it’s been here for a very long time.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu attrapes la corde et elle glisse dans tes mains facilement. On dirait que cette corde est là, depuis un moment.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie ziehen die Schlinge des Henkers, fällt sie leicht in der Hand. Knoten schwach, wahrscheinlich hängt die Schlinge eine sehr lange Zeit.", SendMessageOptions.DontRequireReceiver);
				}
				StartCoroutine("Fade");
				hangInventory = true;


				
			}

		}
	}
}
