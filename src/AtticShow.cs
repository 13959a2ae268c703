/*
 * Runs the attic scene by showing or hiding a dark overlay, two dead-worm sprites, an axe and two
 * clickable colliders, based on static flags in Inventory, AtticStolbs and runMan. It also sends
 * narration to the "ContrlPanel" object in the language set by Inventory.lang. Start applies this
 * state once when the scene loads, including the lit view and its text if the flashlight is
 * already on. Update reacts only when Inventory.flashLightOn changes, using svetTriger so each
 * switch runs its branch once, and it handles clicks on the body collider and the axe. Picking up
 * the axe updates Inventory and starts TakeAxe, which holds crestHit.trigerCrest1 false while the
 * axe fades out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AtticShow : MonoBehaviour {

	/// <summary>
	/// Edge flag for the flashlight. It starts false, so the dark branch in Update can run on the
	/// first frame with the light off. The lit branch needs it true, and each branch flips it, so
	/// text is sent once per switch rather than every frame.
	/// </summary>
	private bool svetTriger;
	/// <summary>
	/// Dark overlay taken from attic1, the same object that supplies deadRosieCol.
	/// </summary>
	private SpriteRenderer DarkAtticRen;
	private SpriteRenderer AxeRen;
	private BoxCollider deadRosieCol;
	private BoxCollider showSlobsCol;
	private BoxCollider AxeCol;
	private BoxCollider deadwormCol;
	private SpriteRenderer deadworm;
	private SpriteRenderer deadworm2;
	
	// Use this for initialization
	void Start () 
	{
		// GameObject.Find only returns active objects, so each named object must be active when
		// the scene starts, or GetComponent on the null result throws here.
		AxeRen = GameObject.Find("axe_1").GetComponent<SpriteRenderer>();
		AxeCol = GameObject.Find("axe_1").GetComponent<BoxCollider>();
		deadwormCol = GameObject.Find ("dead_worm1").GetComponent<BoxCollider>();
		deadworm = GameObject.Find ("dead_worm1").GetComponent<SpriteRenderer>();
		deadworm2 = GameObject.Find ("dead_worm2").GetComponent<SpriteRenderer>();
		
		DarkAtticRen = GameObject.Find("attic1").GetComponent<SpriteRenderer>();
		deadRosieCol = GameObject.Find("attic1").GetComponent<BoxCollider>();
		showSlobsCol = GameObject.Find("attic2").GetComponent<BoxCollider>();
		
		// Once the worm is dead the overlay stays off whatever the flashlight does, and the dark
		// branch in Update also skips turning it back on.
		if (AtticStolbs.WormDead == true) 
		{ DarkAtticRen.enabled = false; }
		
		// While the woods key is untaken (keyWoodsNum 0) and the woods door is closed, the dead
		// worm is shown and clickable. After either changes, only dead_worm2 stays visible. With
		// the worm alive neither branch runs and the scene's own settings remain.
		if(AtticStolbs.WormDead == true && Inventory.keyWoodsNum == 0 && runMan.WoodsDoorOpen == false)
		{
			deadwormCol.enabled = true;
			deadworm.enabled = true;
			deadworm2.enabled = true;
		}
		else if (AtticStolbs.WormDead == true)
		{
			deadwormCol.enabled = false;
			deadworm.enabled = false;
			deadworm2.enabled = true;
		}
		

				
		// axeNum holds the inventory slot given at pickup, so any non-zero value means the axe was
		// already taken and it is hidden for good.
		if(Inventory.axeNum > 0)
		{
			AxeRen.enabled = false;
			AxeCol.enabled = false;
		}
		else {AxeCol.enabled = true;}
		
		// If the flashlight is already on at load, the lit view is applied here. Update's lit
		// branch only fires after the dark branch has set svetTriger.
		if (Inventory.flashLightOn == true)
		{
			DarkAtticRen.enabled = false;
			// The body and column colliders are only enabled before the worm dies, before the
			// screamer and before the woods key is taken.
			if(AtticStolbs.WormDead == false && AtticStolbs.WormScreamer == false && Inventory.keyWoodsNum == 0)
			{
				deadRosieCol.enabled = true;
				showSlobsCol.enabled = true;
			}
			
			if(AtticStolbs.WormDead == true && Inventory.keyWoodsNum == 0 && runMan.WoodsDoorOpen == false)
			{
				deadwormCol.enabled = true;
				deadworm.enabled = true;
				deadworm2.enabled = true;
			}
			else if (AtticStolbs.WormDead == true)
			{
				deadwormCol.enabled = false;
				deadworm.enabled = false;
				deadworm2.enabled = true;
			}
			
			// The axe becomes clickable when lit. The dark branch disables it again unless the
			// worm is dead or the screamer has happened.
			if(Inventory.axeInv == false && runMan.runManDead == false)
			{
				AxeCol.enabled = true;
			}
			
			// lang 1 is Russian, 2 English, 3 French and 4 German; any other value sends no text.
			// BroadcastMessage calls changeText on ContrlPanel and its children, and
			// DontRequireReceiver avoids an error when none handles it.
			if(Inventory.lang == 1) 
			{ 
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вам больше не нужно использовать фонарик для освещения комнаты, с этим прекрасно справляется таинственный портал.", SendMessageOptions.DontRequireReceiver); }
				
				else
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Помещение озаряется светом и перед вами предстает ужасающая картина – на полу лежит окровавленный труп маленькой девочки. На стенах начертаны сатанистские знаки. Вы замечаете странные готические колонны исписанные чем-то липким.", SendMessageOptions.DontRequireReceiver); }
			}
			if(Inventory.lang == 2) 
			{
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You don't need to use the flashlight anymore, the mysterious portal is doing its job now.", SendMessageOptions.DontRequireReceiver); }
				
				else{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The flashlight is on. You see a horrifying picture: a body of a little girl spread on a pentagram. Satanic signs all over the place. You notice two gothic columns with signs on them.", SendMessageOptions.DontRequireReceiver); }
			}
			if(Inventory.lang == 3) 
			{ 
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu n'as plus besoin de lampe torche désormais, le portail mystérieux peut le faire maintenant.", SendMessageOptions.DontRequireReceiver); }
				
				else{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La lampe torche est allumé. Tu vois une horrible photo : Le corps d'une petite fille étendu sur un pentagramme. Des symboles sataniques recouvrent un peu partout l'endroit. Tu remarques deux colonnes gothiques avec des symboles dessus.", SendMessageOptions.DontRequireReceiver); }
			}
			if(Inventory.lang == 4) 
			{ 
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie müssen nicht mehr eine Taschenlampe verwenden, um den Raum zu beleuchten. Mysteriösen Portal unterstreicht gut.", SendMessageOptions.DontRequireReceiver); }
				
				else
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das Licht beleuchtet den Raum, und Sie sehen das schreckliche Bild — bloodied Leiche eines kleinen Mädchens auf dem Boden. Satan Zeichen auf die Wände gemalt. Seltsam gotische Säulen kritzelte etwas klebrig.", SendMessageOptions.DontRequireReceiver); }
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{	
		// Runs once when the light goes on after having been off.
		if (Inventory.flashLightOn == true && svetTriger == true)
		{
			DarkAtticRen.enabled = false;
			
			if(AtticStolbs.WormDead == false && AtticStolbs.WormScreamer == false && Inventory.keyWoodsNum == 0)
			{
				deadRosieCol.enabled = true;
				showSlobsCol.enabled = true;
			}
			
			if(AtticStolbs.WormDead == true && Inventory.keyWoodsNum == 0 && runMan.WoodsDoorOpen == false)
			{
				deadwormCol.enabled = true;
				deadworm.enabled = true;
				deadworm2.enabled = true;
			}
			else if (AtticStolbs.WormDead == true)
			{
				deadwormCol.enabled = false;
				deadworm.enabled = false;
				deadworm2.enabled = true;
			}
			
			if(Inventory.axeInv == false && runMan.runManDead == false)
			{
				AxeCol.enabled = true;
			}
			
			// Clearing the flag arms the dark branch for the next time the flashlight is switched
			// off.
			svetTriger = false;
			
			if(Inventory.lang == 1) 
			{ 
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вам больше не нужно использовать фонарик для освещения комнаты, с этим прекрасно справляется таинственный портал.", SendMessageOptions.DontRequireReceiver); }
				
				else
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Помещение озаряется светом и перед вами предстает ужасающая картина – на полу лежит окровавленный труп маленькой девочки. На стенах начертаны сатанистские знаки. Вы замечаете странные готические колонны исписанные чем-то липким.", SendMessageOptions.DontRequireReceiver); }
			}
			if(Inventory.lang == 2) 
			{
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You don't need to use the flashlight anymore, the mysterious portal is doing its job now.", SendMessageOptions.DontRequireReceiver); }
				
				else{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The flashlight is on. You see a horrifying picture: a body of a little girl spread on a pentagram. Satanic signs all over the place. You notice two gothic columns with signs on them.", SendMessageOptions.DontRequireReceiver); }
			}
			if(Inventory.lang == 3) 
			{ 
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu n'as plus besoin de lampe torche désormais, le portail mystérieux peut le faire maintenant.", SendMessageOptions.DontRequireReceiver); }
				
				else{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La lampe torche est allumé. Tu vois une horrible photo : Le corps d'une petite fille étendu sur un pentagramme. Des symboles sataniques recouvrent un peu partout l'endroit. Tu remarques deux colonnes gothiques avec des symboles dessus.", SendMessageOptions.DontRequireReceiver); }
			}
			if(Inventory.lang == 4) 
			{ 
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie müssen nicht mehr eine Taschenlampe verwenden, um den Raum zu beleuchten. Mysteriösen Portal unterstreicht gut.", SendMessageOptions.DontRequireReceiver); }
				
				else
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das Licht beleuchtet den Raum, und Sie sehen das schreckliche Bild — bloodied Leiche eines kleinen Mädchens auf dem Boden. Satan Zeichen auf die Wände gemalt. Seltsam gotische Säulen kritzelte etwas klebrig.", SendMessageOptions.DontRequireReceiver); }
			}
		}
		// Runs on the first frame if the scene starts dark, and then after each switch-off.
		if (Inventory.flashLightOn == false && svetTriger == false)
		{
			// The axe collider is only disabled here while the worm is alive and the screamer has
			// not happened. Otherwise the axe stays clickable in the dark once enabled.
			if(AtticStolbs.WormDead == false && AtticStolbs.WormScreamer == false)
			{ DarkAtticRen.enabled = true; AxeCol.enabled = false; }
			
			// The body and column colliders are always disabled in the dark, whatever the worm
			// state.
			deadRosieCol.enabled = false;
			showSlobsCol.enabled = false;
			svetTriger = true;

			
			if(Inventory.lang == 1) 
			{ 
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вам больше не нужно использовать фонарик для освещения комнаты, с этим прекрасно справляется таинственный портал.", SendMessageOptions.DontRequireReceiver); }
				
				else
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы поднимаетесь по лестнице в темный чердак. Из дыры с правой стороны просачивается свет, но его не достаточно для освещения. Видимо это дыра от трупа в столовой.", SendMessageOptions.DontRequireReceiver); }
			}
			if(Inventory.lang == 2) 
			{
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You don't need to use the flashlight anymore, the mysterious portal is doing its job now.", SendMessageOptions.DontRequireReceiver); }
				
				else{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You climb up. You see a hole that gives some light, but it's not enough. The headless man was lying here, you guess.", SendMessageOptions.DontRequireReceiver); }
			}
			if(Inventory.lang == 3) 
			{ 
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu n'as plus besoin de lampe torche désormais, le portail mystérieux peut le faire maintenant.", SendMessageOptions.DontRequireReceiver); }
				
				else{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu montes. Tu vois d'abord un trou qui te donne un peu de lumière, mais ce n'est pas suffisant. L'homme sans tête mentait je suppose.", SendMessageOptions.DontRequireReceiver); }
			}
			if(Inventory.lang == 4) 
			{ 
				if(AtticStolbs.WormDead == true) 
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie müssen nicht mehr eine Taschenlampe verwenden, um den Raum zu beleuchten. Mysteriösen Portal unterstreicht gut.", SendMessageOptions.DontRequireReceiver); }
				
				else
				{ GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie klettern die Treppe in den dunklen Dachboden. Aus dem Loch auf der rechten Seite der Lichtlecks, aber es ist nicht genug zu beleuchten. Es sieht aus, als wäre es ein Loch im Speisesaal von der Leiche ist.", SendMessageOptions.DontRequireReceiver); }
			}
		}
		
		// Clicks are checked every frame, apart from the light branches. Camera.main needs a
		// camera tagged MainCamera. Collider.Raycast tests only the named collider, up to 100
		// units, so other objects in front do not block the hit.
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Only narration is sent and no state changes, so clicking again repeats the text.
			if(deadRosieCol.Raycast(ray, out hit, 100.0f)) 
			{ 
				if(Inventory.lang == 1) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы понимаете, что это труп маленькой Рози Вудс, кровь застывает у вас в венах. Вы дотрагиваетесь до ее руки, пульса нет...", SendMessageOptions.DontRequireReceiver); }
				if(Inventory.lang == 2) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You realise that this is the corpse of little Rosie Woods. There is no pulse. The blood freezes in your veins.", SendMessageOptions.DontRequireReceiver); }
				if(Inventory.lang == 3) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu réalises que c'est le corps de la petite Rossie Woods. Il n'y a aucun pouls. Le sang se glace dans tes veines.", SendMessageOptions.DontRequireReceiver); }
				if(Inventory.lang == 4) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie verstehen, dass es sich um eine Leiche wenig Rosie Woods ist. Das Blut gefriert in den Adern. Sie berühren ihre Hand, keinen Puls mehr...", SendMessageOptions.DontRequireReceiver); }
			}
			
			// Both tests run on the same ray, so one click can report the body and take the axe.
			if(AxeCol.Raycast(ray, out hit, 100.0f)) 
			{ 
				// Same condition that enabled the collider, which stops a second pickup while the
				// coroutine runs.
				if (Inventory.axeInv == false && runMan.runManDead == false)
				{
					AxeCol.enabled = false;
					Inventory.axeInv = true;
					// Example: with two items already held, InvetoryObjNum becomes 3 and axeNum 3,
					// which Start later reads as taken.
					Inventory.InvetoryObjNum++;
					Inventory.axeNum = Inventory.InvetoryObjNum;	
					// Started by name, so the string must match the method name TakeAxe.
					StartCoroutine("TakeAxe");				
				}
			}
		}
	}
	
	/// <summary>
	/// Plays the AudioSource on this object, which must exist, then fades the axe out while moving
	/// it up in 0.04 s steps.
	/// </summary>
	IEnumerator TakeAxe()
	{
		// Cleared for the whole fade and set back to true only after the last step.
		crestHit.trigerCrest1 = false;
		AudioSource AxeAud = GetComponent<AudioSource>();
		AxeAud.Play();
		
		Transform AxeTran = GameObject.Find("axe_1").GetComponent<Transform>();
		AxeRen.color = new Color(1f , 1f , 1f, 1f );
		// Trace: t runs 1.0, 0.95 … 0.0 and stops at -0.05, giving about 21 passes and roughly
		// 0.84 s. o rises 0.023 per pass, so y moves from -1.3 to about -0.84. Float rounding may
		// change the count by one.
		for(float o = -1.3f , t = 1.0f; t > -0.05; o = o + 0.023f , t = t - 0.05f)
		{
		AxeRen.color = new Color(1f , 1f , 1f, t );
		yield return new WaitForSeconds(0.04f);
		// The position is set after each wait, so the first move comes 0.04 s in; x and z stay
		// fixed.
		AxeTran.position = new Vector3(-1.45f, o, -0.065f);
		}

		// The renderer stays enabled with alpha near zero; only Start hides it on a later load,
		// through axeNum.
		crestHit.trigerCrest1 = true;
	}
}
