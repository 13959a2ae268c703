/*
 * Turns a click on this object into one of two outcomes. Before PlayBobina.key2found is set, it
 * gives a plain sound and message. Afterwards, it shows a close-up of the keyDinner key over a
 * darkened overlay. Poster fades the "dark" sprite in and then makes the key clickable. Taking the
 * key adds it to Inventory, restores the controls and runs PosterOff, which fades the overlay out
 * and clears key2found.
 */
using UnityEngine;
using System.Collections;

public class tolkanSliv : MonoBehaviour {

	private GameObject keyDinner, TakeKey;
	private BoxCollider tolkan, keyDinnerCol;
	private SpriteRenderer keyDinnerRen, darkBlur;
	private AudioSource keyDinnerAud, TakeKeyAud;
	
	// Use this for initialization
	void Start () {
		keyDinner = GameObject.Find("keyDinner");
		TakeKey =  GameObject.Find("TakeKey");
		darkBlur = GameObject.Find("dark").GetComponent<SpriteRenderer>();
		tolkan = GetComponent<BoxCollider>();
		keyDinnerCol = keyDinner.GetComponent<BoxCollider>();
		keyDinnerRen = keyDinner.GetComponent<SpriteRenderer>();
		keyDinnerAud = keyDinner.GetComponent<AudioSource>();
		TakeKeyAud = TakeKey.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (tolkan.Raycast(ray, out hit, 100.0f))
			if (!PlayBobina.key2found){
				GetComponent<AudioSource>().Play();
				if (Inventory.lang == 1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Несмотря на запущенность этого дома, вода в нем по-прежнему есть.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Well, at least it has running water. Works fine.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Bon, au moins, il y a de l'eau. Ça marche bien.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Trotz die Verwahrlosung des Hauses, ist das Wasser immer noch da.", SendMessageOptions.DontRequireReceiver);
				}
			}
			if (tolkan.Raycast(ray, out hit, 100.0f))
			if (PlayBobina.key2found){
				// The key is offered only if it has not been taken and OpenDinner.openDoorDinner
				// is still false.
				if (!Inventory.keyDinnerInv){
				if (!OpenDinner.openDoorDinner){
					keyDinnerRen.enabled = true;
					// Inventory and controls are hidden while the close-up is shown, and come back
					// when the key is taken.
					Inventory.showInventory = false;
					GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
					StartCoroutine ("Poster");
				}}
			}
			if (keyDinnerCol.Raycast(ray, out hit, 100.0f)){
				keyDinnerCol.enabled = false;
				keyDinnerRen.enabled = false;
				Inventory.keyDinnerInv = true;
				// The running count becomes the key's inventory number; with two items already
				// held, the key gets number 3.
				Inventory.InvetoryObjNum ++;
				Inventory.keyDinnerNum = Inventory.InvetoryObjNum;
				GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
				StartCoroutine ("PosterOff");
				keyDinnerAud.Play();
			}
		}
	}
	
	IEnumerator Poster () {
		TakeKeyAud.Play();
		float i = 0;
		// Alpha climbs by 0.05 per step from 0 until it reaches 0.6, about a dozen steps. The tiny
		// wait makes that one step per frame.
		while (i < 0.6f){
		yield return new WaitForSeconds (0.0005f);
		darkBlur.color = new Color(1f, 1f, 1f, i);
		i += 0.05f;
		}
		keyDinnerCol.enabled = true;
	}
	
	IEnumerator PosterOff () {
		float i = 0.6f;
		while (i > 0){
			yield return new WaitForSeconds (0.0005f);
			darkBlur.color = new Color(1f, 1f, 1f, i);
			i -= 0.05f;
		}
		// Clearing key2found sends later clicks on this object back to the plain message branch.
		PlayBobina.key2found = false;
	}
}
