/*
 * Clicking the comb while HookHit.hookInventory is set picks it up. The pick disables the
 * collider, plays a sound, sets Inventory.combinv, uses up the hook and clears the inventory
 * buttons. Start lifts the object to y 5.99 on narrow screens.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CombScript : MonoBehaviour
{
    public BoxCollider combcolid;  
	void Start () {
		combcolid = GetComponent<BoxCollider> ();
			// Example: 1024x768 gives 1.33 and moves the object, while 1920x1080 gives 1.78 and
			// leaves it in place.
			if (((float)Screen.width / Screen.height < 1.4f)) {
				Vector3 pos = gameObject.transform.position;
				pos.y = 5.99f;
				gameObject.transform.position = pos;
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (combcolid.Raycast (ray, out hit, 100.0F) && HookHit.hookInventory) {
				combcolid.enabled = false;
				AudioSource combS = GetComponent<AudioSource> ();
				combS.Play ();
				Inventory.combinv= true;
				HookHit.hookInventory = false;
				Inventory.buttonInv1 = false;
				Inventory.buttonInv2 = false;
				Inventory.buttonInv3 = false;
				StartCoroutine("Sound");
			}
		}
	
	}
	
	IEnumerator Sound(){
				yield return new WaitForSeconds (0.3f);
				
				// Finds the three tagged colliders 0.3 s after the pick, clears hangInventory,
				// then destroys them a second later.
				GameObject CombColider = GameObject.FindWithTag ("CombColider");
				GameObject CombColider2 = GameObject.FindWithTag ("CombColider2");
				GameObject CombColider3 = GameObject.FindWithTag ("CombColider3");
				Inventory.buttonInv1 = false;
				Inventory.buttonInv2 = false;
				Inventory.buttonInv3 = false;
				HangHit.hangInventory = false;
				yield return new WaitForSeconds (1f);
				Destroy (CombColider);
				Destroy (CombColider2);
				Destroy (CombColider3);
	
	}
}
