/*
 * Handles a click on this closed-state sprite when no inventory button is selected. It swaps the
 * "open" sprite for this one, plays its animation and sound, and clears aOpen.shtorOpen.
 */
using UnityEngine;
using System.Collections;

public class aClose : MonoBehaviour {

	private SpriteRenderer shCloserender, shOpenrender;
	private Animator shCloseanim;

	// Use this for initialization
	void Start () {
		shCloseanim = GetComponent<Animator>();
		shCloserender = GetComponent<SpriteRenderer>();
		shOpenrender = GameObject.Find("open").GetComponent<SpriteRenderer>();
		shCloseanim.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (GetComponent<BoxCollider>().Raycast(ray, out hit, 100.0f))
			if (!Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4)
			{
				// This object's own collider is disabled here and not turned back on. After 0.5 s,
				// Time re-enables only the "open" object's collider, handing clicks back to it.
				GetComponent<BoxCollider>().enabled = false;
				shCloseanim.enabled = true;
				shCloserender.enabled = true;
				shOpenrender.enabled = false;
				StartCoroutine("Time");
				shCloseanim.Play(0);
				aOpen.shtorOpen = false;
				GetComponent<AudioSource>().Play();
			}
		}
	}

	IEnumerator Time () {
		yield return new WaitForSeconds (0.5f);
		GameObject.Find("open").GetComponent<BoxCollider>().enabled = true;
	}
}
