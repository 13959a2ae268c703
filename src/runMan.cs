/*
 * Controls the headless runner encounter and the woods door. Start shows the runner when
 * AtticHole.gone or AtticStolbs.WormDead is set and runManDead is false. It also re-enables the
 * door when the runner is dead and the woods key is held. Clicks on the runner are matched against
 * the selected inventory slot: the axe starts RunHit and frees the door, while the gun or an empty
 * hand starts Run, which ends by setting deadScane2.dead. A click on the door with the woods key
 * selected opens it and removes the key.
 */
using UnityEngine;
using System.Collections;

public class runMan : MonoBehaviour {

	/// <summary>
	/// Both flags are static and keep their values across scene loads.
	/// </summary>
	public static bool runManDead;
	public static bool WoodsDoorOpen;

	BoxCollider runManCol;
	BoxCollider woodsDoorCol;
	Transform runManTran;
	Transform runManHitTran;
	SpriteRenderer runManRen;
	SpriteRenderer runManHitRen;
	Animator runManAnim;
	Animator runManHitAnim;

	// Use this for initialization
	void Start () {
		runManRen=GetComponent<SpriteRenderer>();
		runManAnim=GetComponent<Animator>();
		runManTran=GetComponent<Transform>();

		runManHitRen=GameObject.Find("RunManHit").GetComponent<SpriteRenderer>();
		runManHitAnim=GameObject.Find("RunManHit").GetComponent<Animator>();
		runManHitTran=GameObject.Find("RunManHit").GetComponent<Transform>();
		woodsDoorCol=GameObject.Find("WoodsDoor").GetComponent<BoxCollider>();
		runManCol=GetComponent<BoxCollider>();
		
		// A dead worm also counts as the hole being gone for later checks.
		if(AtticStolbs.WormDead==true){
			AtticHole.gone=true;
		}

		if(runManDead==true&&Inventory.keyWoods){
			woodsDoorCol.enabled=true;
		}

		if(AtticHole.gone==true||AtticStolbs.WormDead==true){
			if(runManDead==false){
				runManRen.enabled=true;
				runManCol.enabled=true;
				GameObject.Find("headlessStuk").GetComponent<AudioSource>().Play();
			}
		}
	}
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			RaycastHit Hit;
			Ray Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			// The axe must be held and its slot selected. InvetoryObjPick holds the selected slot
			// number, and axeNum is compared against it.
			if (runManCol.Raycast(Ray, out Hit, 100.0F)&&Inventory.axeInv&&Inventory.axeNum==Inventory.InvetoryObjPick){
				Inventory.showInventory=false;

				GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("headlessStuk").GetComponent<AudioSource>().Stop();

				woodsDoorCol.enabled=true;
				runManCol.enabled=false;

				runManDead=true;
				Inventory.axeInv=false;
				// Removing the axe shifts the gun and woods key numbers above it down by one. For
				// example, axe 1, gun 2, key 3 becomes gun 1, key 2.
				Inventory.InvetoryObjNum=Inventory.InvetoryObjNum-1;
				Inventory.InvetoryObjPick=0;

				StartCoroutine("RunHit");
				
				if(Inventory.gunNum>Inventory.axeNum){
					Inventory.gunNum=Inventory.gunNum-1;
				}
				if(Inventory.keyWoodsNum>Inventory.axeNum){
					Inventory.keyWoodsNum=Inventory.keyWoodsNum-1;
				}
				Inventory.keyJanitorNum=0;

				// Clears every selection and asks Inventory to refresh through buttonPick.
				Inventory.buttonInv1=false;
				Inventory.buttonInv2=false;
				Inventory.buttonInv3=false;
				Inventory.buttonInv4=false;
				GameObject.Find("Inventory").BroadcastMessage("buttonPick",SendMessageOptions.DontRequireReceiver);
			}
			if (runManCol.Raycast(Ray, out Hit, 100.0F)&&Inventory.gunNum==Inventory.InvetoryObjPick){
				runManCol.enabled=false;
				// The sound depends on Inventory.gunActive, but both branches start Run.
				if(!Inventory.gunActive){
					GameObject.Find("WoodsDoor").GetComponent<AudioSource>().Play();
					StartCoroutine("Run");
				}
				if(Inventory.gunActive){
					GameObject.Find("ladder").GetComponent<AudioSource>().Play();
					StartCoroutine("Run");
				}
			}
			if (runManCol.Raycast(Ray, out Hit, 100.0F)&&Inventory.InvetoryObjPick==0){
				runManCol.enabled=false;
				StartCoroutine("Run");
			}
			// The door needs the woods key held and selected. Its slot number is then cleared, and
			// the item count drops by one.
			if (woodsDoorCol.Raycast(Ray, out Hit, 100.0F)&&Inventory.keyWoods&&Inventory.keyWoodsNum==Inventory.InvetoryObjPick){
				WoodsDoorOpen=true;
				woodsDoorCol.enabled=false;
				Inventory.keyWoods=false;
				Inventory.InvetoryObjNum=Inventory.InvetoryObjNum-1;
				Inventory.InvetoryObjPick=0;
				Inventory.keyWoodsNum=0;
				Inventory.buttonInv1=false;
				Inventory.buttonInv2=false;
				Inventory.buttonInv3=false;
				Inventory.buttonInv4=false;
				GameObject.Find("Inventory").BroadcastMessage("buttonPick",SendMessageOptions.DontRequireReceiver);
				GameObject.Find("OpenJanitor").GetComponent<AudioSource>().Play();
			}
		}
	}
	/// <summary>
	/// Hides the UI and starts the runner's animation. It plays his sound at 0.5 s, moves him
	/// forward at 1.5 s and sets deadScane2.dead at 2.5 s.
	/// </summary>
	IEnumerator Run(){
		Inventory.showInventory=false;
		GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("headlessStuk").GetComponent<AudioSource>().Stop();

		runManAnim.enabled=true;
		yield return new WaitForSeconds(0.5f);

		AudioSource audio=GetComponent<AudioSource>();
		audio.Play();

		yield return new WaitForSeconds(1.0f);
		runManTran.position=new Vector3(0.07f,-0.13f,-1.5f);
		yield return new WaitForSeconds(1.0f);
		deadScane2.dead=true;
	}
	/// <summary>
	/// Swaps to the RunManHit sprite and animation. It moves that sprite at 1.5 s and brings the
	/// controls back at 4 s.
	/// </summary>
	IEnumerator RunHit(){
		runManRen.enabled=false;
		runManHitRen.enabled=true;
		runManHitAnim.enabled=true;

		AudioSource audio=GameObject.Find("RunManHit").GetComponent<AudioSource>();
		audio.Play();

		yield return new WaitForSeconds(1.5f);
		runManHitTran.position=new Vector3(0.07f,-0.13f,-1.5f);
		yield return new WaitForSeconds(2.5f);

		GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("ContrlPanel").BroadcastMessage("ShowbutAll", SendMessageOptions.DontRequireReceiver);

	}
}
