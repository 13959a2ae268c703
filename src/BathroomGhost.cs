/*
 * Runs the bathroom scene's click logic: a trigger collider on bathroom3, a cabinet close-up with
 * a soda pickup, and the fade that moves the soda into the inventory. Start caches the scene
 * objects by name, then either enables the trigger at once when the static OpenBathroom flag is
 * already set, or, on the first visit after LookHore.takeListHore, starts the ghost scare and sets
 * the flag. Update tests each left click against the trigger, the cabinet and the soda. Short
 * coroutines switch colliders back on after a delay, so one target cannot be clicked twice in a
 * row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class BathroomGhost : MonoBehaviour {

	/// <summary>
	/// Static, so it keeps its value across scene loads. While it is true, clicking the trigger
	/// opens the cabinet view instead of playing the bathroom3 sound.
	/// </summary>
	public static bool OpenBathroom;

	GameObject Bath3;
	GameObject Shkafch;
	GameObject Soda;
	GameObject Tolkan;
	GameObject ShOp;
	GameObject ShCl;
	GameObject Head;
	GameObject Water;
	SpriteRenderer ShkafchRen;
	SpriteRenderer SodaRen;
	BoxCollider TolkanCol;
	BoxCollider ShOpCol;
	SphereCollider HeadCol;
	BoxCollider WaterCol;
	BoxCollider ghostCol;
	BoxCollider ShkafchCol;
	BoxCollider SodaCol;
	Transform SodaTran;

	AudioSource ghostAud;
	AudioSource bath3Aud;
	AudioSource SodaAud;

	/// <summary>
	/// Awake runs before Start, so the door sprites are already swapped on the first rendered
	/// frame.
	/// </summary>
	void Awake () {
		if(OpenBathroom){
			GameObject.Find("door").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("doorOpen").GetComponent<SpriteRenderer>().enabled=true;
		}
	}
	// Use this for initialization
	void Start () {
		Bath3=GameObject.Find("bathroom3");
		Shkafch=GameObject.Find("shkafch");
		Soda=GameObject.Find("soda");
		Tolkan=GameObject.Find("tolkan");
		ShOp=GameObject.Find("open");
		Head=GameObject.Find("nic_head");
		Water=GameObject.Find("Water");
		TolkanCol=Tolkan.GetComponent<BoxCollider>();
		ShOpCol=ShOp.GetComponent<BoxCollider>();
		HeadCol=Head.GetComponent<SphereCollider>();
		WaterCol=Water.GetComponent<BoxCollider>();
		ShkafchRen=Shkafch.GetComponent<SpriteRenderer>();
		SodaRen=Soda.GetComponent<SpriteRenderer>();
		ghostCol=Bath3.GetComponent<BoxCollider>();
		ShkafchCol=Shkafch.GetComponent<BoxCollider>();
		SodaCol=Soda.GetComponent<BoxCollider>();
		SodaTran=Soda.GetComponent<Transform>();
		ghostAud=GetComponent<AudioSource>();
		bath3Aud=Bath3.GetComponent<AudioSource>();
		SodaAud=Soda.GetComponent<AudioSource>();

		// On return visits the trigger is usable immediately.
		if(OpenBathroom){
			ghostCol.enabled=true;
		}
	
		// The flag is set right after the coroutine starts, so the scare plays only once. ghost
		// enables the trigger 5 s later (3.5 + 1.5).
		if(LookHore.takeListHore&&!OpenBathroom){
			StartCoroutine("ghost");
			OpenBathroom=true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit Hit;
			Ray Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (ghostCol.Raycast(Ray, out Hit, 100.0F)){
				// Switched off until Time turns it back on. That happens either right below or
				// when the cabinet view is dismissed.
				ghostCol.enabled=false;
				if(!OpenBathroom){
					bath3Aud.Play();
					StartCoroutine("Time");
				}
				// Opens the close-up. It hides the inventory, shows the cabinet sprite and
				// disables the tolkan, open, nic_head and Water colliders, so clicks reach only
				// cabinet objects.
				if(OpenBathroom){
					Inventory.showInventory=false;
					GameObject.Find("ContrlPanel").BroadcastMessage("Hidebut4", SendMessageOptions.DontRequireReceiver);
					ShkafchRen.enabled=true;
					// The soda appears only while it has not been taken (sodaNum 0) and
					// ShowJanitor.levertriger is false.
					if(Inventory.sodaNum==0&&!ShowJanitor.levertriger){
						SodaRen.enabled=true;
						SodaCol.enabled=true;
					}
					// Close turns the cabinet collider on after 1.5 s. It is switched off again
					// when the view is dismissed.
					StartCoroutine("Close");
					TolkanCol.enabled=false;
					ShOpCol.enabled=false;
					HeadCol.enabled=false;
					WaterCol.enabled=false;
				}
			}
			// A click on the cabinet but not on the soda dismisses the close-up: controls return,
			// the cabinet and soda hide, the room colliders come back and Time re-enables the
			// trigger. The soda test keeps a pickup click from also closing the view.
			if (ShkafchCol.Raycast(Ray, out Hit, 100.0F)&&!SodaCol.Raycast(Ray, out Hit, 100.0F)){
				GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
				ShkafchCol.enabled=false;
				ShkafchRen.enabled=false;
				SodaRen.enabled=false;
				SodaCol.enabled=false;
				StartCoroutine("Time");
				TolkanCol.enabled=true;
				ShOpCol.enabled=true;
				HeadCol.enabled=true;
				WaterCol.enabled=true;
			}
			if (SodaCol.Raycast(Ray, out Hit, 100.0F)){
				SodaCol.enabled=false;
				Inventory.sodaInv=true;
				// The soda takes the next slot number. For example, with two items held
				// InvetoryObjNum becomes 3 and sodaNum 3. A nonzero sodaNum also keeps the soda
				// hidden on later openings.
				Inventory.InvetoryObjNum=Inventory.InvetoryObjNum+1;
				Inventory.sodaNum=Inventory.InvetoryObjNum;
				StartCoroutine("TakeSoda");
				// One message for each Inventory.lang value from 1 to 4; any other value shows no
				// text.
				if(Inventory.lang==1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы взяли из шкафчика пакет пищевой соды, ядреная штука.",SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang==2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You pick up baking soda.",SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang==3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu récupères du bicarbonate de soude.",SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang==4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie nahm aus dem Schrank ein Paket von Backpulver, kräftig Sache.",SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
	/// <summary>
	/// First-visit scare: after 3.5 s it plays the ghost sound, the ShowGhost animation and a
	/// message, then enables the trigger 1.5 s later.
	/// </summary>
	IEnumerator ghost(){
		yield return new WaitForSeconds(3.5f);
		ghostAud.Play();

		this.gameObject.GetComponent<Animation>().Play("ShowGhost");

		if(Inventory.lang==1){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Что это было? Дверь шкафчика выбила призрачная фигура и просочилась через закрытое окно. Вы застыли в страхе.",SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang==2){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","What was that? A ghost rushed out of the shelf! It leaked through the window. You are paralyzed with fear.",SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang==3){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","C'était quoi ça ? Un fantôme est sorti de l'étagère. Il s'est enfui par la fenêtre. La peur te paralyse.",SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang==4){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Was war das? Geisterhafte Gestalt klopfte die Tür des Schrankes und durch das geschlossene Fenster ausgetreten. Sie erstarrte in Angst.",SendMessageOptions.DontRequireReceiver);
		}
		yield return new WaitForSeconds(1.5f);
		ghostCol.enabled=true;
	}
	IEnumerator Time(){
		yield return new WaitForSeconds(1.5f);
		ghostCol.enabled=true;
	}
	IEnumerator Close(){
		yield return new WaitForSeconds(1.5f);
		ShkafchCol.enabled=true;
	}
	IEnumerator TakeSoda(){
		// crestHit.trigerCrest1 stays false for the whole fade and is set true when it ends.
		crestHit.trigerCrest1=false;
		SodaAud.Play();

		SodaRen.color = new Color(1f,1f,1f,1f);
		float y=-1.89f;
		// Alpha falls by 0.05 every 0.04 s while the soda rises 0.023 per step from y −1.89. That
		// is about 21 steps (~0.84 s), ending near y −1.41.
		for (float i=1f; i > -0.05; i=i - 0.05f){
			SodaRen.color = new Color(1f,1f,1f,i);
			yield return new WaitForSeconds(.04f);
			SodaTran.position=new Vector3(-0.5f,y,-5f);
			y=y+0.023f;
		}
		crestHit.trigerCrest1=true;
		
	}

}
