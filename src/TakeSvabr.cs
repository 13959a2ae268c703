/*
 * Handles picking up the broom. A click on its collider, made while no inventory button is
 * selected, adds the broom to the inventory, shows a localized message and fades the broom upward.
 * Start destroys the object when the broom is already held or ManFall.manfall is set. The fade
 * coroutine enables the bucket's collider at its end, so the bucket becomes clickable only after
 * the pickup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TakeSvabr : MonoBehaviour {

	GameObject vedro;
	BoxCollider svabrCol;
	BoxCollider vedrCol;

	// Use this for initialization
	void Start () {
		vedro=GameObject.Find("vedro");
		svabrCol=GetComponent<BoxCollider>();
		vedrCol=vedro.GetComponent<BoxCollider>();

		if(Inventory.svabrInv||ManFall.manfall){
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so the collider stays off whenever svabrInv is set.
		if(Inventory.svabrInv){
			svabrCol.enabled=false;
		}
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit Hit;
			Ray Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			// All four buttonInv flags false means no inventory item is selected. A click made
			// with an item selected does nothing here.
			if (svabrCol.Raycast(Ray, out Hit, 100.0F)&&!Inventory.buttonInv1&&!Inventory.buttonInv2&&!Inventory.buttonInv3&&!Inventory.buttonInv4){
				svabrCol.enabled=false;

				StartCoroutine("Time");
				// The broom takes the next slot. For example, with one item held the broom becomes
				// item 2.
				Inventory.InvetoryObjNum=Inventory.InvetoryObjNum+1;
				Inventory.svabrNum=Inventory.InvetoryObjNum;
				Inventory.svabrInv=true;

				if(Inventory.lang==1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы берете компактную швабру, вдруг понадобится чего-нибудь достать. В качестве орудия она не сгодится.",SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang==2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You grab a compact broom. It definitely can't be used as a weapon, but would do great to reach something.",SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang==3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu récupères un balai. Il ne peut définitevement pas être utilisé comme arme, mais il devrait pouvoir t'aider à atteindre quelque chose.",SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang==4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie nehmen einen kompakten Mopp — Plötzlich müssen Sie etwas zu bekommen. Als Waffe, ist es nicht verkehrt.",SendMessageOptions.DontRequireReceiver);
				}
			}
		}	
	}
	IEnumerator Time(){
		// crestHit.trigerCrest1 is held false until the fade finishes.
		crestHit.trigerCrest1=false;

		AudioSource audio=GetComponent<AudioSource>();
		audio.Play();

		SpriteRenderer svabrren=GetComponent<SpriteRenderer>();
		Transform svabrtran=GetComponent<Transform>();

		svabrren.color = new Color(1f,1f,1f,1f);
		float y=0.31f;
		// Alpha drops 0.05 every 0.04 s while the broom rises 0.023 per step from y 0.31. That is
		// about 20 steps, roughly 0.8 s.
		for (float i=1f; i > 0; i=i - 0.05f){
			svabrren.color = new Color(1f,1f,1f,i);
			yield return new WaitForSeconds(.04f);
			svabrtran.position=new Vector3(0.779f,y,-0.63f);
			y=y+0.023f;
		}
		crestHit.trigerCrest1=true;

		// The bucket becomes clickable only once the fade has ended.
		vedrCol.enabled=true;

		yield return new WaitForSeconds(2.5f);
	}

}
