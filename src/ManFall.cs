/*
 * Drives the dining-room ceiling puzzle from mouse clicks. Clicking the crack without the broom
 * gives a hint. With the broom selected, each hit is counted, and the fourth one drops the corpse,
 * sets the static manfall flag, removes the broom from Inventory's static slots and starts the
 * fall animation. After the fall, clicking the ceiling opens a close-up of the hole and clicking
 * the close-up (cellCol) returns, with Time2 and Time3 re-enabling colliders a second later.
 * Because manfall and soundCell are static, they survive scene reloads, so Start restores the
 * fallen look and the sound count carries over.
 */
using UnityEngine;
using System.Collections;

public class ManFall : MonoBehaviour {
	/// <summary>
	/// Static, so it persists when this scene is reloaded; ButDinner also reads it to pick the room
	/// text.
	/// </summary>
	public static bool manfall=false;
	/// <summary>
	/// Counts broom hits on the crack: the hits seen at 0, 1 and 2 raise it, and the fourth hit,
	/// seen at 3, triggers the fall.
	/// </summary>
	private int ceilingNum=0;
	/// <summary>
	/// Shared count of close-up sound plays: each opening of the close-up adds one, and the
	/// flashlight sound plays only while the count is below 2.
	/// </summary>
	public static int soundCell=0;
	private GameObject ceiling;
	private GameObject ceilinfAfter;
	private GameObject Man;
	private GameObject ceilingSound;
	private BoxCollider ceilingCol;
	private BoxCollider ManCol;
	private BoxCollider cellCol;
	private Animator manAnim;
	private SpriteRenderer ceilingAferRen;
	private SpriteRenderer ManRen;
	private SpriteRenderer CellRen;
	private SpriteRenderer CellFlash;
	private AudioSource ceilingSoundAud;
	private AudioSource ceilingoneAud;
	private AudioSource ceilingtwoAud;


	void Start () {
		ceiling=GameObject.Find("dinner_main");
		ceilinfAfter=GameObject.Find("dinner_main2");
		Man=GameObject.Find("man_fallen");
		// Same object as ceilinfAfter, so ceilingSoundAud is the AudioSource on "dinner_main2".
		ceilingSound=GameObject.Find("dinner_main2");
		CellRen=GameObject.Find("ceiling").GetComponent<SpriteRenderer>();
		CellFlash=GameObject.Find("ceiling_bright").GetComponent<SpriteRenderer>();
		ceilingoneAud=GameObject.Find("ceiling").GetComponent<AudioSource>();
		ceilingtwoAud=GameObject.Find("ceiling_bright").GetComponent<AudioSource>();
		cellCol=GameObject.Find("ceiling").GetComponent<BoxCollider>();
		ceilingCol=ceiling.GetComponent<BoxCollider>();
		ManCol=Man.GetComponent<BoxCollider>();
		manAnim=GetComponent<Animator>();
		ceilingAferRen=ceilinfAfter.GetComponent<SpriteRenderer>();
		ManRen=Man.GetComponent<SpriteRenderer>();
		ceilingSoundAud=ceilingSound.GetComponent<AudioSource>();
		// The fall animation stays off until the fourth broom hit turns it on.
		manAnim.enabled=false;
		// Restores the fallen state on reload: the after-sprite, the corpse and its collider are
		// shown, and this object's own sprite is hidden.
		if(manfall){
			ceilingAferRen.enabled=true;
			ManRen.enabled=true;
			ManCol.enabled=true;
			SpriteRenderer ceilingRen=((SpriteRenderer)GetComponent("SpriteRenderer"));
			ceilingRen.enabled=false;
		}
	}
	

	void  Update (){
		// Runs every frame while the close-up is visible, so the description is resent each frame.
		// Example: opening the close-up the first time makes soundCell 1; turning the flashlight
		// on then plays the sound once and makes it 2, and later frames play nothing.
		if(CellRen.enabled && Inventory.flashLightOn){
			CellFlash.enabled=true;
			if(soundCell<2){
				ceilingtwoAud.Play();
				soundCell++;
			}
			if(Inventory.lang==1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Включив фонарик вы поняли что это всего лишь трубы, торчащие из дыры.", SendMessageOptions.RequireReceiver);
			if(Inventory.lang==2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You turn the flashlight on, and realise that it was just some broken pipes.", SendMessageOptions.RequireReceiver);
			if(Inventory.lang==3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu allumes la lampe torche et réalises que ce n'était que des tuyaux détériorés.", SendMessageOptions.RequireReceiver);
			if(Inventory.lang==4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Schalten Sie die Taschenlampe, Sie bekommen, dass nur Rohre aus dem Loch abstehen.", SendMessageOptions.RequireReceiver);
		}
		if(CellRen.enabled && !Inventory.flashLightOn){
			CellFlash.enabled=false;
			if(Inventory.lang==1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы вглядываетесь в дыру в потолке, возникает ощущение что кто-то смотрит на вас.", SendMessageOptions.RequireReceiver);
			if(Inventory.lang==2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You peek into the hole. You feel like someone is looking at you.", SendMessageOptions.RequireReceiver);
			if(Inventory.lang==3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu jettes un coup d'oeil dans le trou. Tu as l'impression que quelqu'un t'observe.", SendMessageOptions.RequireReceiver);
			if(Inventory.lang==4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie blicken in das Loch in der Decke. Es ist ein Gefühl, dass jemand bei Ihnen sucht.", SendMessageOptions.RequireReceiver);
		}
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hitshairson;
			Ray rayshairson=Camera.main.ScreenPointToRay(Input.mousePosition);
			// The hint appears only before the fall and only when none of inventory buttons 1–3 is
			// selected.
			if(ceilingCol.Raycast(rayshairson , out hitshairson , 100.0f) &&  !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3  && !manfall){
				if(Inventory.lang==1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь дотянуться до потолка, но не дотягиваетесь. Возможно с помощью чего-то...", SendMessageOptions.RequireReceiver);
				if(Inventory.lang==2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You're trying to reach the ceiling, but it's too high. Maybe with something...", SendMessageOptions.RequireReceiver);
				if(Inventory.lang==3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'atteindre le plafond mais c'est trop haut. Peut-être que avec quelque chose...", SendMessageOptions.RequireReceiver);
				if(Inventory.lang==4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie versuchen, die Decke zu erreichen, fällt aber kurz. Vielleicht mit etwas...", SendMessageOptions.RequireReceiver);
			}
			// Needs the broom to be held and the currently picked inventory slot to be the
			// broom's.
			if(ceilingCol.Raycast(rayshairson , out hitshairson , 100.0f) &&  Inventory.svabrInv && Inventory.svabrNum==Inventory.InvetoryObjPick){
				if(ceilingNum==3){
					AudioSource audio;
					audio = GetComponent<AudioSource>();
					audio.Play();
					ceilingAferRen.enabled=true;
					ceilingCol.enabled=false;
					// Time2 turns ceilingCol and the room's other colliders back on one second
					// later.
					StartCoroutine("Time2");
					manAnim.enabled=true;
					manfall=true;
					Inventory.svabrInv=false;
					// Removes the broom: the item count drops, the selection is cleared, and each
					// item slot numbered above the broom shifts down by one. Example: with the
					// broom in slot 1 and the scalpel in slot 2, the scalpel becomes slot 1 and
					// the broom slot 0.
					Inventory.InvetoryObjNum=Inventory.InvetoryObjNum-1;
					Inventory.InvetoryObjPick=0;
					Inventory.buttonInv1=false;
					Inventory.buttonInv2=false;
					Inventory.buttonInv3=false;
					Inventory.buttonInv4=false;
					GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.RequireReceiver);
					if(Inventory.scalpelNum>Inventory.svabrNum) Inventory.scalpelNum=Inventory.scalpelNum-1;
					if(Inventory.bobinaNum>Inventory.svabrNum) Inventory.bobinaNum=Inventory.bobinaNum-1;
					Inventory.svabrNum=0;
					ceilingSoundAud.Play();
					ManCol.enabled=true;
					if(Inventory.lang==1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Трещина лопается. Из нее выпадает холодное тело мужчины и со всей силы рушится на стол. У мужчины нет головы. Ваша швабра сломалась под весом трупа.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The crack breaks. A headless man falls down on the table. The broom breaks under his weight.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La fissure craque. Un homme sans tête tombe sur la table. Le balai se brise sous son poids.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Riss bricht. Von ihm fällt ein kalter Körper eines Mannes und mit der ganzen Kraft fällt auf den Tisch. Der Mann hat keinen Kopf. Ihr Mopp brach unter dem Gewicht einer Leiche nach unten.", SendMessageOptions.RequireReceiver);										
				}else{
					ceilingNum=ceilingNum+1;
					ceilingSoundAud.Play();
					if(Inventory.lang==1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы ударяете черенком швабры по потолку - трещина становится больше. Жидкость начинается капать интенсивней.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You hit the ceiling with the broom. The crack became wider.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu frappes le plafond avec le balai, la fissure s'élargit.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie entfernen den Griff eines Mopp an der Decke — der Riss wird größer. Abtropfen von Flüssigkeit stärker.", SendMessageOptions.RequireReceiver);
				}
			}

			// Opens the close-up. The other room colliders, the ceiling collider and the
			// after-sprite are turned off so those objects ignore clicks while it is shown. The
			// hole sprite is shown, only the first opening plays its sound, and the back button is
			// hidden. Time3 re-enables cellCol after one second, so the close-up can be closed
			// only then.
			if(ceilingCol.Raycast(rayshairson , out hitshairson , 100.0f) &&  manfall){
				BoxCollider telecol=GameObject.Find("tele").GetComponent<BoxCollider>();
				telecol.enabled=false;
				BoxCollider shtorcol=GameObject.Find("dinner_main3").GetComponent<BoxCollider>();
				shtorcol.enabled=false;
				BoxCollider mencol=GameObject.Find("man_fallen").GetComponent<BoxCollider>();
				mencol.enabled=false;
				ceilingCol.enabled=false;
				ceilingAferRen.enabled=false;
				CellRen.enabled=true;
				if(soundCell==0) ceilingoneAud.Play();
				soundCell++;
				StartCoroutine("Time3");
				GameObject.Find("ContrlPanel").BroadcastMessage("Hidebut4", SendMessageOptions.RequireReceiver);
			}
			// Closes the close-up and restores the room view and the post-fall description. Time2
			// brings the room colliders back one second later, and the back button is shown again.
			if(cellCol.Raycast(rayshairson , out hitshairson , 100.0f) && manfall){
				cellCol.enabled=false;
				ceilingAferRen.enabled=true;
				CellRen.enabled=false;
				StartCoroutine("Time2");
				if(Inventory.lang==1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Труп источает зловонный запах, в комнате царит гнетущая атмосфера.", SendMessageOptions.RequireReceiver);
				if(Inventory.lang==2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The rotten smell starts to spread. You don't wanna be here.", SendMessageOptions.RequireReceiver);
				if(Inventory.lang==3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "L'odeur de pourri commence à se répandre, tu ne veux pas t'éterniser ici.", SendMessageOptions.RequireReceiver);
				if(Inventory.lang==4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Corpse strahlt Gestank. Im Zimmer ist eine bedrückende Atmosphäre.", SendMessageOptions.RequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.RequireReceiver);
			}
		}
	}



	/// <summary>
	/// Waits one second, then re-enables the "tele" and "dinner_main3" colliders and the ceiling
	/// collider.
	/// </summary>
	IEnumerator  Time2 (){
		yield return new WaitForSeconds(1.0f);
		BoxCollider telecol=GameObject.Find("tele").GetComponent<BoxCollider>();
		telecol.enabled=true;
		BoxCollider shtorcol=GameObject.Find("dinner_main3").GetComponent<BoxCollider>();
		shtorcol.enabled=true;
		BoxCollider mencol=GameObject.Find("man_fallen").GetComponent<BoxCollider>();
		// The corpse collider comes back only while keyHealthInv and bobinaInv are both false,
		// bobinaKol equals 2 and KeyHealth.HealthOpened is false; otherwise it keeps its current
		// state.
		if(!Inventory.keyHealthInv && !Inventory.bobinaInv && Inventory.bobinaKol==2 && !KeyHealth.HealthOpened){
			mencol.enabled=true;
		}
		ceilingCol.enabled=true;
	}

	/// <summary>
	/// Delays re-enabling the close-up collider by one second after the close-up opens.
	/// </summary>
	IEnumerator  Time3 (){
		yield return new WaitForSeconds(1.0f);
		cellCol.enabled=true;
	}

}
