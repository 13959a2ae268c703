/*
 * Under the same crestHit and Inventory condition as screamrotate, Start shows this renderer and
 * scales the object tagged "Rotation Mam": it grows, then pulses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class screamscale : MonoBehaviour {
	
	public Renderer rend;

	void Start ()
	{
		if (crestHit.crestInventory == true && Inventory.putingDoll == false) {
			
			rend = GetComponent<Renderer> ();
			rend.enabled = true;
			StartCoroutine ("Fade");
		}
	}

	IEnumerator Fade()
	{

		GameObject SreamMama = GameObject.FindWithTag ("Rotation Mam");

		// Grows from 1.0 in steps of 0.15, one every 0.01 seconds, to just under 3.4.
		for (float i = 1.0f; i < 3.4f; i += 0.15f) {

			SreamMama.transform.localScale = new Vector3 (i, i);
			yield return new WaitForSeconds (0.01f);
		}

		for (int j = 0; j < 100;) {

			// Each pulse shrinks from 3.4 to about 3.0 and back, in steps of 0.02.
			for (float i = 3.4f; i > 3f; i -= 0.02f) {

				SreamMama.transform.localScale = new Vector3 (i, i);
				yield return new WaitForSeconds (0.01f);
			}

			for (float i = 3f; i < 3.4f; i += 0.02f) {

				SreamMama.transform.localScale = new Vector3 (i, i);
				yield return new WaitForSeconds (0.01f);
			}
		}
	}
}
