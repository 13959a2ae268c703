/*
 * Opens and closes a sprite on click using the legacy Animation clips shtoraOpen and shtoraClose.
 * The state is kept in the static shtorOpen, which aClose and scaleHead also read. The static
 * seeHead makes the head-reveal sound and text happen on the first opening only. Each click
 * disables the collider until Time turns it back on 0.5 s later.
 */
using UnityEngine;
using System.Collections;

public class aOpen : MonoBehaviour {

	public static bool shtorOpen, seeHead;
	
	private Animation shOpenanim;

	// Use this for initialization
	void Start () {
		shOpenanim = GetComponent<Animation>();
		// Restores the opened look on scene load by setting the scale directly instead of
		// replaying the clip.
		if (shtorOpen){
			gameObject.transform.localScale = new Vector3 (0.5f, 2, 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (GetComponent<BoxCollider>().Raycast(ray, out hit, 100.0f))
			if (!Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4 && !shtorOpen)
			{
				GetComponent<BoxCollider>().enabled = false;
				StartCoroutine("Time");
				shOpenanim.Play("shtoraOpen");
				shtorOpen = true;
				// seeHead is static, so once set this reveal is not repeated by this script, even
				// after a scene reload.
				if (!seeHead){
					seeHead = true;
					GameObject.Find("ShowHeadSound").GetComponent<AudioSource>().Play();
					if (Inventory.lang == 1){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "О черт! В ванной лежит полуразложившаяся голова. Что происходит в этом доме?!", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 2){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Damn it! There's a rotten head in the tub! What the hell?!", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 3){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Bon sang ! Il y a une foutue tête dans la baignoire ! Et merde?!", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Oh, Scheiße! Das Bad ist halb morsch Kopf. Was passiert in diesem Haus?", SendMessageOptions.DontRequireReceiver);
					}
				}
				GetComponent<AudioSource>().Play();
			}

			// Close branch: the mirror of the one above for the open state, playing shtoraClose.
			if (GetComponent<BoxCollider>().Raycast(ray, out hit, 100.0f))
			if (!Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4 && shtorOpen)
			{
				GetComponent<BoxCollider>().enabled = false;
				StartCoroutine("Time");
				shOpenanim.Play("shtoraClose");
				shtorOpen = false;
				GetComponent<AudioSource>().Play();
			}
		}
	}
	
	IEnumerator Time () {
		yield return new WaitForSeconds (0.5f);
		GetComponent<BoxCollider>().enabled = true;
	}
}
