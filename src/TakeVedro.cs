/*
 * Lets the player click the bucket to open the second diary page. The click hides the controls,
 * tells Inventory to show the diary and fades the dark overlay in. hideDiary is not called in this
 * class; as a message target it restores the controls and fades the overlay out. Start enables the
 * bucket after the broom is taken or ManFall.manfall is set, and disables it once ButDiary.diary2
 * is true, so the page opens once.
 */
using UnityEngine;
using System.Collections;

public class TakeVedro : MonoBehaviour {

	BoxCollider vedrCol;

	GameObject BackBlur;
	SpriteRenderer renderBlur;
	SpriteRenderer renderList;
	SpriteRenderer renderList2;

	// Use this for initialization
	void Start () {
		vedrCol=GetComponent<BoxCollider>();

		BackBlur=GameObject.Find("dark");
		renderBlur=BackBlur.GetComponent<SpriteRenderer>();

		if(Inventory.svabrInv||ManFall.manfall){
			vedrCol.enabled=true;
		}
		// Checked after the enable test, so diary2 wins when both hold.
		if(ButDiary.diary2){
			vedrCol.enabled=false;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit Hit;
			Ray Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (vedrCol.Raycast(Ray, out Hit, 100.0F)&&!Inventory.buttonInv1&&!Inventory.buttonInv2&&!Inventory.buttonInv3&&!Inventory.buttonInv4){
				vedrCol.enabled=false;
				Inventory.showInventory=false;
				GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Inventory").BroadcastMessage("showDiary2",SendMessageOptions.DontRequireReceiver);
				StartCoroutine("Poster");

				// Records diary page 2 and the diary item before the page is closed again.
				Inventory.diaryNum=2;
				ButDiary.diary2=true;
				Inventory.diaryinv=true;

				AudioSource audio=GetComponent<AudioSource>();
				audio.Play();

			}
		}

	}
	void hideDiary(){
		GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("ContrlPanel").BroadcastMessage("ShowbutAll", SendMessageOptions.DontRequireReceiver);
		StartCoroutine("PosterOff");

		AudioSource audio=GetComponent<AudioSource>();
		audio.Play();
	}
	IEnumerator Poster(){
		// Raises the overlay alpha from 0 to about 0.55 in 12 steps. The 0.0005 s wait is shorter
		// than a frame, so each step lasts about one frame.
		for (float i=0; i < 0.6f; i=i+0.05f){
			yield return new WaitForSeconds(.0005f);
			renderBlur.color = new Color(1f,1f,1f,i);
		}
	}
	IEnumerator PosterOff(){
		// Reverses the fade, from 0.6 down toward 0.
		for (float i=0.6f; i > 0; i=i - 0.05f){
			yield return new WaitForSeconds(.0005f);
			renderBlur.color = new Color(1f,1f,1f,i);
		}
	}

}
