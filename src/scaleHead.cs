/*
 * Reacts when the head is clicked while aOpen.shtorOpen is true and the scalpel is the selected
 * item. It plays a sound, shows a localized line on ContrlPanel and gives the object a brief shake
 * through Fade.
 */
using UnityEngine;
using System.Collections;

public class scaleHead : MonoBehaviour {
	
	private SphereCollider headCol;
	private Transform headTran;
	
	// Use this for initialization
	void Start () {
		headCol = 	GetComponent<SphereCollider>();
		headTran = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (headCol.Raycast(ray, out hit, 100.0f))
			if (aOpen.shtorOpen)
			if (Inventory.scalpelInv && Inventory.scalpelNum == Inventory.InvetoryObjPick){
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play();
				StartCoroutine ("Fade");
				if (Inventory.lang == 1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы втыкаете скальпель в сгнившую голову, ничего не происходит. Для чего вы сделали это? Похоже вы начинаете терять рассудок.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You cut the head with a scalpel. Why have you done that? Looks like you're going crazy.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu coupes la tête avec un scalpel. Pourquoi est-ce que tu as fait ça ? On dirait que tu deviens fou.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie verstopfen Skalpell im morsch Kopf — es passiert nichts. Warum hast du das getan? Es sieht aus wie Sie Urteilskraft verlieren.", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

	/// <summary>
	/// Tilts the head 10 degrees one way in 1-degree steps, then back the same way, so its final
	/// angle matches the start. The waits are far shorter than a frame, so each step lands on a
	/// separate frame.
	/// </summary>
	IEnumerator Fade () {
		for (var i = 0; i < 10; i++){
			headTran.Rotate (0, 0, -1);
			yield return new WaitForSeconds (0.00005f);
		}
		for (var i = 0; i < 10; i++){
			headTran.Rotate (0, 0, 1);
			yield return new WaitForSeconds (0.000005f);
		}
		yield return new WaitForSeconds (1.5f);
	}
}
