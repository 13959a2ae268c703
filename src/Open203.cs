/*
 * Opens door 203 when it is clicked while its key is the selected inventory item, then removes the
 * key and compacts the remaining slot numbers. The open state is kept in the static openDoor203
 * for other code to read.
 */
using UnityEngine;

public class Open203 : MonoBehaviour {
	private BoxCollider door203Col;
	private AudioSource open203Aud;
	public static bool openDoor203;
		void Start () {
		door203Col = GameObject.Find ("Open203").GetComponent<BoxCollider> ();
		open203Aud = GameObject.Find ("OpenJanitor").GetComponent<AudioSource> ();
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Clicks count only when they hit the collider of the object named Open203, not this
			// object's own.
			if(door203Col.Raycast(ray, out hit, 100.0F)){
				// The key must be held and its slot number must equal the selected slot.
				if(Inventory.keyHoreInv && Inventory.keyHoreNum == Inventory.InvetoryObjPick){
					openDoor203 = true;
					Inventory.keyHoreInv = false;
					Inventory.InvetoryObjNum -= 1;
					Inventory.InvetoryObjPick = 0;
					// Items in slots after the key shift down one; for example with the key in
					// slot 2 and the gun in slot 3, gunNum becomes 2.
					if(Inventory.gunNum > Inventory.keyHoreNum)
						Inventory.gunNum -= 1;
					if(Inventory.bobinaNum > Inventory.keyHoreNum)
						Inventory.bobinaNum -= 1;
					if (Inventory.flashLightNum > Inventory.keyHoreNum)
						Inventory.flashLightNum -= 1;
					Inventory.keyHoreNum = 0;
					Inventory.buttonInv1 = false;
					Inventory.buttonInv2 = false;
					Inventory.buttonInv3 = false;
					Inventory.buttonInv4 = false;
					GameObject.Find ("Inventory").BroadcastMessage ("buttonPick", SendMessageOptions.DontRequireReceiver);
					open203Aud.Play ();
				}
			}
		}
	}
}
