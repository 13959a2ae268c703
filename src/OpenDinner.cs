/*
 * Opens the dining-room door when this object's collider is clicked while its key is the selected
 * inventory item, then drops the key and renumbers later slots. The sound comes from the object
 * named OpenJanitor.
 */
using UnityEngine;

public class OpenDinner : MonoBehaviour {
	private BoxCollider doorDinerCol;
	private GameObject openDoor;
	private AudioSource openDoorAud;
	public static bool openDoorDinner;

	// Use this for initialization
	void Start () {
		doorDinerCol = GetComponent<BoxCollider>();
		openDoor = GameObject.Find ("OpenJanitor");
		openDoorAud = openDoor.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(doorDinerCol.Raycast(ray, out hit, 100.0F)){
				// Both conditions are needed: holding the key and having its slot selected.
				if(Inventory.keyDinnerInv && Inventory.keyDinnerNum == Inventory.InvetoryObjPick){
					openDoorDinner = true;
					Inventory.InvetoryObjNum -= 1;
					Inventory.InvetoryObjPick = 0;
					Inventory.keyDinnerInv = false;
					// Only scalpel and svabr are renumbered here; with the key in slot 1 and
					// scalpel in slot 2, scalpelNum becomes 1.
					if(Inventory.scalpelNum > Inventory.keyDinnerNum)
						Inventory.scalpelNum -= 1;
					if(Inventory.svabrNum > Inventory.keyDinnerNum)
						Inventory.svabrNum -= 1;
					Inventory.keyDinnerNum = 0;
					Inventory.buttonInv1 = false;
					Inventory.buttonInv2 = false;
					Inventory.buttonInv3 = false;
					Inventory.buttonInv4 = false;
					GameObject.Find ("Inventory").BroadcastMessage ("buttonPick", SendMessageOptions.DontRequireReceiver);
					openDoorAud.Play ();
				}
			}
		}
}
}
