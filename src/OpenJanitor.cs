/*
 * Opens the janitor's door when the object named OpenJanitor is clicked while the janitor key is
 * the selected item. It clears the key, lowers the item count and shifts the reel and flashlight
 * slots that came after the key, then redraws the inventory buttons through a buttonPick
 * broadcast.
 */
using UnityEngine;

public class OpenJanitor : MonoBehaviour {
	private BoxCollider doorJanitCol;
	private AudioSource openDoorAud;
	public static bool openDoorJanitor;
	// Use this for initialization
	void Start () {
		doorJanitCol = GameObject.Find ("OpenJanitor").GetComponent<BoxCollider> ();
		openDoorAud = GameObject.Find ("OpenJanitor").GetComponent<AudioSource> ();
}
	
	// Update is called once per frame
	void Update () {
 if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(doorJanitCol.Raycast(ray, out hit, 100.0F)){
				// Holding the key is not enough; its slot must match Inventory.InvetoryObjPick.
				if(Inventory.keyJanitorInv && Inventory.keyJanitorNum == Inventory.InvetoryObjPick){
					openDoorJanitor = true;
					Inventory.keyJanitorInv = false;
					Inventory.InvetoryObjNum -= 1;
					Inventory.InvetoryObjPick = 0;
					// With the key in slot 1 and the flashlight in slot 3, flashLightNum becomes
					// 2.
					if(Inventory.bobinaNum > Inventory.keyJanitorNum)
						Inventory.bobinaNum -= 1;
					if (Inventory.flashLightNum > Inventory.keyJanitorNum)
						Inventory.flashLightNum -= 1;
					Inventory.keyJanitorNum = 0;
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
