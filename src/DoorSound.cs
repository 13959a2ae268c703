/*
 * Reacts to clicks on a boarded door. When a left click's ray hits this object's box collider, it
 * plays the attached sound and broadcasts a localized message that the door won't open. It changes
 * no game state, so the same response repeats on every click.
 */
using UnityEngine;
using UnityEngine.UI;

public class DoorSound : MonoBehaviour {

	private BoxCollider doorcolid;
	
	void Start () {

		// Cached once here and reused by every click test in Update.
		doorcolid = GetComponent<BoxCollider> ();
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			// Collider.Raycast tests only this collider, so other objects between the camera and
			// the door do not block it, and hits beyond 100 units are ignored.
			if(doorcolid.Raycast(ray, out hit, 100f)){

				AudioSource newaudio = GetComponent<AudioSource>();
				newaudio.Play ();
				
				if(Inventory.lang == 1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь открыть дверь, но она надежно заколочена досками в несколько слоев. К чему такие предосторожности...", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You're trying to open the door, but it's tightly boarded up. There's no way you could enter here.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'ouvir la porte, mais elle est fermement condamnée par des planches. Il est impossible que tu puisses rentrer par ici.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie versuchen, die Tür zu öffnen, aber die Tür ist sicher mit Brettern vernagelt. Warum solche Vorsichtsmaßnahmen.", SendMessageOptions.DontRequireReceiver);
				}
			}
		
		}
	}
	
}
