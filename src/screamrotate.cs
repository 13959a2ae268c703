/*
 * When crestHit.crestInventory is true and Inventory.putingDoll is false, Start plays this
 * object's sound and sets deadScane2.dead to start the death screen. It then sways the object
 * tagged "Rotation Mam".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class screamrotate : MonoBehaviour {

	void Start ()
	{
		if (crestHit.crestInventory == true && Inventory.putingDoll == false) {
			AudioSource doll = GetComponent<AudioSource>();
			doll.Play();

			StartCoroutine ("Fade");

			deadScane2.dead = true;
		}
	}

	IEnumerator Fade()
	{

		GameObject SreamMama = GameObject.FindWithTag ("Rotation Mam");

		// Each pass turns +6, then −12, then +6 degrees in 0.4° steps and ends where it began.
		// Each tiny wait lasts at least one frame.
		for (int j = 0; j < 100;) {

			for (int i = 0; i < 15; i++) {

			SreamMama.transform.Rotate (0, 0, 0.4f);
			yield return new WaitForSeconds (0.00000005f);


			}

			for (int i = 0; i < 30; i++) {

			SreamMama.transform.Rotate (0, 0, -0.4f);
			yield return new WaitForSeconds (0.00000005f);


			}

			for (int i = 0; i < 15; i++) {

			SreamMama.transform.Rotate (0, 0, 0.4f);
			yield return new WaitForSeconds (0.00000005f);


			}
		}

		yield return new WaitForSeconds (5);

		Application.Quit ();
	}
}
