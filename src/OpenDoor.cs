/*
 * Handles the locked cellar door. A click on its box collider while keyinv and buttonInv2 are both
 * set consumes the key and plays the opening sound. It also fades the lock sprite, hides the
 * controls, sends LevelButLong with ScaneTrue and hides the inventory. Any other click on the door
 * plays the lock sound and shows a localized message that a key is needed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class OpenDoor : MonoBehaviour {

	public static bool textLock;
	public static bool rightbutclose;

	void Update () {

		if (Input.GetMouseButtonDown(0)  ) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (GetComponent<BoxCollider>().Raycast (ray, out hit, 100f) && Inventory.buttonInv2 && Inventory.keyinv) {
				
				
				
				Inventory.keyinv = false;
				Inventory.buttonInv2 = false;
				GameObject.Find("OpenDoorSound").GetComponent<AudioSource>().Play();

				// Disabling the collider keeps the opening sequence from running again on later
				// clicks.
				GetComponent<BoxCollider>().enabled = false;


				// Both statics keep their values across scene loads, like the Inventory flags
				// cleared above.
				rightbutclose = true;
				StartCoroutine("LockOff");


				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("LevelButLong", "ScaneTrue", SendMessageOptions.DontRequireReceiver);

				Inventory.showInventory = false;
			}
			

			
			// This condition reduces to a hit while keyinv and buttonInv2 are not both set, which
			// is the complement of the first test's item check.
			if (GetComponent<BoxCollider>().Raycast (ray, out hit, 100f) && (!Inventory.keyinv || (Inventory.keyinv && !Inventory.buttonInv2))) {
				
				GetComponent<AudioSource>().Play();

				textLock = true;
				
				
				if(Inventory.lang == 1){
					
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Стальной замок крепко, мертвой хваткой, вцепился в двери, без ключа не обойтись.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 2){
					
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A massive steel lock seals the doors, you probably need a key to remove it.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 3){
					
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "L'énorme cadenas ferme les portes, tu as probablement besoin d'une clé pour l'enlever.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 4){
					
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Stahlschloss dicht Würgegriff, griff nach der Tür — ohne Schlüssel nicht tun kann.", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

	IEnumerator LockOff () {
		
		// Alpha falls by 0.1 every 0.05 s, about ten steps over half a second.
		for (float i = 1f; i > 0f; i -= 0.1f) {
			
			
			SpriteRenderer render = GetComponent<SpriteRenderer> ();
			render.color = new Color (1f, 1f, 1f, i);
			
			yield return new WaitForSeconds (0.05f);
		}
		
	}

}
