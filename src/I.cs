/*
 * Each frame, enables this object's box collider only while TypeWriter.bottoncolOn is true; a left
 * click whose ray hits it plays the Q object's sound, appends "I" to LookMashinka.handsome and
 * shows the sprite for 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class I : MonoBehaviour {
	private BoxCollider pushCol;
	// Use this for initialization
	void Start () {
		pushCol = GetComponent<BoxCollider>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (TypeWriter.bottoncolOn == true) {
			
		
			pushCol.enabled = true;
			
		}
		
		if (TypeWriter.bottoncolOn == false) {
			
			
			
			pushCol.enabled = false;
			
		}

		if (Input.GetMouseButtonDown(0)) {
			
			RaycastHit hit;
			Ray ray =  Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Only this collider is tested, so other colliders in front don't block the click;
			// hits beyond 100 units are ignored.
			if (pushCol.Raycast(ray, out hit, 100)) {
				
				GameObject.Find("Q").GetComponent<AudioSource> ().Play();
				GetComponent<SpriteRenderer>().enabled = true;
				LookMashinka.handsome +=  "I"; 
				
				// Rapid clicks start overlapping coroutines, and each one hides the sprite when
				// its own delay ends.
				StartCoroutine("Time");
				
				
				
				
				
			}
			
			
		}
	
	}
	
	IEnumerator Time(){
		
		
		yield return new WaitForSeconds(0.2f);
		
		
		GetComponent<SpriteRenderer>().enabled = false;
		
		
		
		
	}
}
