/*
 * Toggles a running-water effect on click, and while it runs turns the dry soda item into the wet
 * one. The on/off state lives in the static field water, so it outlasts a scene reload; Start
 * restores sound, animation and full opacity from it. Turning on and turning off each go through a
 * fade coroutine. That coroutine also re-enables the collider, which stays disabled while a toggle
 * is in progress.
 */
using UnityEngine;
using System.Collections;

public class Water : MonoBehaviour {

	public static bool water;
	
	private BoxCollider waterCol;
	private Animator waterAnim;
	private AudioSource waterAud;
	private SpriteRenderer waterRen;
	
	
	// Use this for initialization
	void Start () {
		waterAud = GetComponent<AudioSource>();
		waterCol = GetComponent<BoxCollider>();
		waterAnim = GetComponent<Animator>();
		waterRen = GetComponent<SpriteRenderer>();
		if (water){
			waterAud.Play();
			waterAnim.enabled = true;
			waterRen.color = new Color(1f, 1f, 1f, 1f);
		}
		// Off at start: no sound or animation, and the sprite keeps whatever colour it has in the
		// scene.
		if (!water){
			waterAud.Stop();
			waterAnim.enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (waterCol.Raycast(ray, out hit, 100.0f))
			if (!Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4){
				
				water = !water;
				waterCol.enabled = false;
				if (water){
					waterAud.Play();
					waterAnim.enabled = true;
					// A turn-off still fading would switch the animation off again.
					StopCoroutine ("Time2");
					StopCoroutine ("Time");
					StartCoroutine ("Time");
					if (Inventory.lang == 1){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вода есть, но она темноватого цвета. Не думаю, что стоит ее пить.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 2){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Well, at least it has water. Looks cloudy. It's not the best idea to drink it.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 3){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Eh bien, au moins il y'a de l'eau. Elle est trouble. En boire n'est pas la meilleure chose à faire.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das Wasser ist da, aber es ist dunkeln Farbe. Ich glaube nicht, es lohnt sich, es zu trinken.", SendMessageOptions.DontRequireReceiver);
					}
				}
				if (!water){
					// Restarting Time2 resets a fade-out that is already in progress.
					StopCoroutine ("Time2");
					StartCoroutine ("Time2");
				}
			}
			if (waterCol.Raycast(ray, out hit, 100.0f))
			if (water && !Inventory.sodaWetInv && Inventory.sodaNum == Inventory.InvetoryObjPick){
				Inventory.sodaInv = false;
				Inventory.sodaWetInv = true;
				Inventory.buttonInv1 = false;
				Inventory.buttonInv2 = false;
				Inventory.buttonInv3 = false;
				Inventory.buttonInv4 = false;
				// Clearing the pick and the four button flags deselects everything, then
				// buttonPick is broadcast to the Inventory object's hierarchy.
				Inventory.InvetoryObjPick = 0;
				GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);
				AudioSource closeAud = GameObject.Find("closeBlur").GetComponent<AudioSource>();
				closeAud.Play();
				if (Inventory.lang == 1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Теперь сода стала вязкой — отличное чистящее средство.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Soda is viscous now. A good cleaning material.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Le bicarbonate de soude est visqueux maintenant. Un bon nettoyant.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Jetzt viskos Soda werden — ein hervorragendes Reinigungsmittel.", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

	/// <summary>
	/// Fade-in takes 21 steps 0.04 s apart, raising alpha from 0 by 0.05 up to 1 in about 0.84 s.
	/// It then waits 1.5 s more before the collider accepts clicks again.
	/// </summary>
	IEnumerator Time () {
		float alfa = 0;
		for (var t=0; t<21; t++){
			waterRen.color = new Color(1f, 1f, 1f, alfa);
			yield return new WaitForSeconds(0.04f);
			alfa += 0.05f;
		}
		yield return new WaitForSeconds(1.5f);
		waterCol.enabled = true;
	}

	/// <summary>
	/// Fade-out mirrors Time, going from 1 down to 0. It then re-enables the collider and stops the
	/// sound at once, but keeps the animator running 1.5 s longer.
	/// </summary>
	IEnumerator Time2 () {
		float alfa = 1;
		for (var t=0; t<21; t++){
			waterRen.color = new Color(1f, 1f, 1f, alfa);
			yield return new WaitForSeconds(0.04f);
			alfa -= 0.05f;
		}
		waterCol.enabled = true;
		waterAud.Stop();
		yield return new WaitForSeconds(1.5f);
		waterAnim.enabled = false;
	}
}
