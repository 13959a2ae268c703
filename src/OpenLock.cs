/*
 * Runs a two-button dial lock on a safe. Each click on the Right or triangle collider turns this
 * object 36 degrees and moves the static counter lockTrue up or down. Meanwhile openLock tracks
 * progress through a fixed sequence. When openLock reaches 4 and one of LookMashinka's key flags
 * is set, the safe opens, and lockOpen becomes true for other scripts to read.
 */
using UnityEngine;
using System.Collections;

public class OpenLock : MonoBehaviour {

	public static bool lockOpen;
	public static int lockTrue, openLock;
	
	private GameObject safe, Left, Right;
	private BoxCollider LeftCol, RightCol;
	private SpriteRenderer safeRen;
	private AudioSource leftAud;
	private Transform RightTran;
	
	// Use this for initialization
	void Start () {
		safe = GameObject.Find("201");
		Left = GameObject.Find("triangle");
		Right = GameObject.Find("Right");
		LeftCol = Left.GetComponent<BoxCollider>();
		RightCol = Right.GetComponent<BoxCollider>();
		safeRen = safe.GetComponent<SpriteRenderer>();
		leftAud = Left.GetComponent<AudioSource>();
		RightTran = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		// Whenever the sprite on "201" is shown, the dial snaps back to zero and progress
		// restarts, though lockTrue keeps its value.
		if (safeRen.enabled){
			RightTran.eulerAngles = new Vector3(0, 0, 0);
			openLock = 0;
		}
		if (openLock == 4 && !lockOpen){
			if (LookMashinka.keyHandsome || LookMashinka.keyKonami){
				openLock = 5;
				StartCoroutine("OpenSafeCol");
			}
		}
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Input.GetMouseButtonDown(0) && RightCol.Raycast(ray, out hit, 100.0f)){
			LeftCol.enabled = false;
			RightCol.enabled = false;
			RightTran.Rotate(0, 0, 36);
			leftAud.Play();
			StartCoroutine("Time");
			lockTrue += 1;
			
			// Trace from zero: one right click gives lockTrue 1 and openLock 1. Left clicks down
			// to -3 give 2, one right click to -2 gives 3, and left clicks down to -10 give 4. A
			// lockTrue of 2 also advances openLock at any stage.
			if (lockTrue == 2 || openLock == 0){
				openLock += 1;
			}
			
			if (lockTrue == -2 && openLock == 2){
				openLock += 1;
			}
		}
		if(Input.GetMouseButtonDown(0) && LeftCol.Raycast(ray, out hit, 100.0f)){
			LeftCol.enabled = false;
			RightCol.enabled = false;
			RightTran.Rotate(0, 0, -36);
			leftAud.Play();
			StartCoroutine("Time");
			lockTrue -= 1;
			
			if (openLock == 1 && lockTrue == -3){
				openLock += 1;
			}
			
			if (lockTrue == -10 && openLock == 3){
				openLock += 1;
			}
		}
	}
	
	/// <summary>
	/// Re-enables both arrow colliders half a second after each click.
	/// </summary>
	IEnumerator Time () {
		yield return new WaitForSeconds (0.5f);
		LeftCol.enabled = true;
		RightCol.enabled = true;
	}
	
	IEnumerator OpenSafeCol () {
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		// The last click's Time would turn the arrows back on.
		StopCoroutine("Time");
		LeftCol.enabled = false;
		RightCol.enabled = false;
		yield return new WaitForSeconds (0.5f);
		lockOpen = true;
	}
}
