/*
 * Handles mouse clicks in a room with a box and a girl figure, moving through close-up views by
 * swapping sprites and enabling or disabling colliders. Update casts a ray on each left click
 * against every cached collider. Each handler disables the collider it acted on and, often after a
 * coroutine delay, enables the next one. This gives two chains: box, closed lid, open lid; and
 * girl, first close-up, then the dark fade sequence or back to the room. A "dark" sprite is dimmed
 * by alpha during close-ups, and the "Fon" image covers the screen during the fade-out. The static
 * takeListHore records that the first close-up was taken.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

 public class LookHore : MonoBehaviour {
	
	/// <summary>
	/// Static, so it is not reset when Start runs again on a later visit. It becomes true only when
	/// close_up_sit is clicked.
	/// </summary>
	public static bool takeListHore = false; 
	private BoxCollider girlCol;
	private BoxCollider listCol;
	private BoxCollider CloseGirlCol;
	private BoxCollider boxCol;
	private BoxCollider closeBoxCol;
	private BoxCollider openBoxCol;

	private SpriteRenderer lookGirlRen;
	private SpriteRenderer lookHoreRen;
	private SpriteRenderer openBoxRen;
	private SpriteRenderer closeBoxRen;
	private SpriteRenderer EmptyBoxRen;
	private SpriteRenderer girlRen;
	private SpriteRenderer DarkRen;
	private Image FonRen;
	

	void Start () {
		
		// Each Find needs the named object to be present. All references are taken here once, so
		// Update and the coroutines depend on Start having run first.
		girlCol = GameObject.Find("girl").GetComponent<BoxCollider>(); 
		 girlRen = GameObject.Find("girl").GetComponent<SpriteRenderer>();
		listCol = GameObject.Find("close_up_sit").GetComponent<BoxCollider>(); 	
		CloseGirlCol = GameObject.Find("close_up_sit2").GetComponent<BoxCollider>(); 
		boxCol =  GameObject.Find("box").GetComponent<BoxCollider>(); 
		closeBoxCol =  GameObject.Find("love1").GetComponent<BoxCollider>(); 
		openBoxCol =  GameObject.Find("love2").GetComponent<BoxCollider>(); 
		FonRen = GameObject.Find("Fon").GetComponent<Image>();
		lookGirlRen = GameObject.Find("close_up_sit").GetComponent<SpriteRenderer>();
		lookHoreRen = GameObject.Find("close_up_sit2").GetComponent<SpriteRenderer>();
		closeBoxRen = GameObject.Find("love1").GetComponent<SpriteRenderer>();
		openBoxRen = GameObject.Find("love2").GetComponent<SpriteRenderer>();
		EmptyBoxRen = GameObject.Find("love3").GetComponent<SpriteRenderer>();
		DarkRen = GameObject.Find("dark").GetComponent<SpriteRenderer>();

		// The girl's components are looked up above before this Destroy runs. Girl clicks in
		// Update are only tested while takeListHore is false.
		if (takeListHore){
		Destroy(GameObject.Find("girl"));
		}

		;} 


	void Update () {
		// Every block below tests the same ray, up to 100 units. More than one block can fire in a
		// single click if the ray crosses several enabled colliders.
		if(Input.GetMouseButtonDown(0)) {
		
			RaycastHit hit;
						Ray ray =  Camera.main.ScreenPointToRay (Input.mousePosition); 
			
			if (boxCol.Raycast (ray , out hit , 100f)&& !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4) {
					

				// Disabling the box, and the girl when she is still present, keeps them from
				// reacting while the box close-up is open. StartBlur2 enables the lid collider
				// once dimming ends.
				boxCol.enabled = false;

				if (takeListHore == false) {

					girlCol.enabled = false;

				}

				 Inventory.showInventory = false;
				 GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);

				StartCoroutine ("StartBlur2");
				// A closed box is shown only when the gun is unloaded and the worm is alive. If
				// gunActive or WormDead is true, the empty-box sprite is shown instead.
				if (Inventory.gunActive == false && AtticStolbs.WormDead == false) {
					closeBoxRen.enabled = true;
				} else {
					EmptyBoxRen.enabled = true;
				}

			}

			// Later in this same Update the open-lid collider is tested. Enabling it only through
			// Time, 0.2 s later, keeps this one click from also counting as a click on the open
			// box.
			if (closeBoxCol.Raycast (ray , out hit , 100f)&& !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4) {
				
				closeBoxCol.enabled = false;
				closeBoxRen.enabled = false;
				openBoxRen.enabled = true;
				AudioSource audio = GameObject.Find("love1").GetComponent<AudioSource>();
				audio.Play();
				StartCoroutine ("Time");
			}

			if (openBoxCol.Raycast (ray , out hit , 100f)&& !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4) {
				
				openBoxCol.enabled = false;
				openBoxRen.enabled = false;
				EmptyBoxRen.enabled = false;

				// The bullet is loaded only when the gun is held, not yet loaded, and the worm is
				// alive. These are the same conditions StopBlur2 checks before setting gunActive,
				// so the text and the state match.
				if (Inventory.gunActive == false && Inventory.gunInv == true && AtticStolbs.WormDead == false) {
					AudioSource audio = GameObject.Find("love2").GetComponent<AudioSource>();
					audio.Play();
					if (Inventory.lang == 1){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы вставляете пулю в револьвер и прокручиваете барабан — хоть какое-то чувство безопасности.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 2){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You load the gun and spin the barrel. You feel more safe now.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 3){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu recharges le revolver et fait tourner le barillet, tu te sens un peu plus en sécurité maintenant.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie legen eine Kugel in die Revolvertrommel und blättern. Es gibt ein Gefühl der Sicherheit.", SendMessageOptions.DontRequireReceiver);
					}
				}

				GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
				
				// StopBlur2 re-enables the box, and the girl if she is still present, after the
				// dim is lifted.
				StartCoroutine ("StopBlur2");

			
			}

			if (takeListHore == false) {

			
				if (girlCol.Raycast (ray , out hit , 100f)&& !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4) {


					Inventory.showInventory = false;

					GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);

					boxCol.enabled = false;

					if (takeListHore == false) {

						
					girlCol.enabled = false;
				
					// StartCol enables the close-up colliders 0.5 s later. The listCol and
					// CloseGirlCol tests further down in this Update therefore cannot fire on this
					// same click.
					StartCoroutine ("StartCol");
					lookGirlRen.enabled = true;
					
					}

					if (takeListHore == true) {

						
						girlCol.enabled = false;
						
						StartCoroutine ("StartCol");
						lookHoreRen.enabled = true;
						
					}
					
				}

				if (girlCol.Raycast (ray , out hit , 100f)) {

				

					// && binds tighter than ||, so this is true when the slot number stored in
					// gunNum is the selected inventory button. For example, gunNum 2 with
					// buttonInv2 set is true. Slot 4 is never checked here.
					if (Inventory.gunNum == 1 && Inventory.buttonInv1 == true || Inventory.gunNum == 2 && Inventory.buttonInv2 == true || Inventory.gunNum == 3 && Inventory.buttonInv3 == true) { 
					
						// With an unloaded gun, the "203_blur" sound plays and the empty-gun text
						// is shown. With a loaded gun, only the refusal text is shown.
						if (Inventory.gunActive == false) {

								AudioSource audio = GameObject.Find("203_blur").GetComponent<AudioSource>();
							audio.Play();
							}

						if (Inventory.gunActive == false) {
							if (Inventory.lang == 1){
							GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Преодолевая страх, вы давите на курок револьвера. Он не заряжен. Кажется, девушка на это никак не отреагировала.", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 2){
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Overcoming fear, you point the gun at the woman. You realise that your gun is empty. The woman ignores it.", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 3){
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Surmontant ta peur, tu pointes ton arme sur la femme. Tu réalises que ton arme n'est pas chargé. La femme l'ignore.", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 4){
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Die Überwindung der Angst, drücken Sie den Auslöser des Revolvers. Er war nicht in Rechnung gestellt. Es scheint, das Mädchen es nicht reagieren.", SendMessageOptions.DontRequireReceiver);
							}
						
						}
						if (Inventory.gunActive == true) {
							if (Inventory.lang == 1){
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы наводите револьвер на беззащитную девушку, но совесть не позволяет совершить столь низкий поступок. Странно, от ее вида вам не по себе.", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 2){
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You aim the gun at the unarmed woman. Your conscience doesn't allow you to do something so cheap. Weird, her look gives you chills.", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 3){
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu mets en joue la femme désarmé avec le revolver. Ta conscience ne t'autorise pas un geste aussi lâche. Bizarrement, elle te donne des frisson.", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 4){
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie zielen darauf ab, die Waffe auf das wehrlose Mädchen, aber Gewissen erlaubt es nicht, eine so niedrige Handlung zu machen. Von dem Mädchen ist beunruhigend.", SendMessageOptions.DontRequireReceiver);
							}
						
						}



					}

				}

				}

			// The first close-up click sets takeListHore, closes both close-up colliders, dims the
			// screen, and then sends showDiary4 to "Inventory".
			if (listCol.Raycast (ray , out hit , 100f)) {
				
				listCol.enabled = false;
				CloseGirlCol.enabled = false;
				takeListHore = true;
				StartCoroutine ("StartBlur");

	
			}

			// The second close-up click returns to the room: sprites hide, controls return, the
			// box is enabled at once and the girl after 0.3 s.
			if (CloseGirlCol.Raycast (ray , out hit , 100f)) {
				
				listCol.enabled = false;
				CloseGirlCol.enabled = false;
				lookHoreRen.enabled = false;
				lookGirlRen.enabled = false;
				StartCoroutine ("Girl");
				boxCol.enabled = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);		
		

			}
			
		
			}
	
	}

	/// <summary>
	/// Shows the second close-up over the dim and starts the StopBlur fade sequence.
	/// </summary>
	void hideDiary (){
		lookHoreRen.enabled = true;
		StartCoroutine ("StopBlur");
	}

	/// <summary>
	/// After 0.5 s, listCol is re-enabled only if the first close-up has not been taken.
	/// CloseGirlCol is re-enabled in every case.
	/// </summary>
	IEnumerator StartCol (){
		yield return new WaitForSeconds(.5f);
		if (takeListHore == false) {
			listCol.enabled = true;
		}
		CloseGirlCol.enabled = true;
	}
	
	IEnumerator Girl (){
		yield return new WaitForSeconds(.3f);
		girlCol.enabled = true;
	}

	/// <summary>
	/// Alpha rises in 0.05 steps from 0, ending near 0.55 to 0.6 depending on float rounding. A
	/// WaitForSeconds this short still yields at least one frame, so the dim takes about 12 frames.
	/// </summary>
	IEnumerator StartBlur (){
		for(float i = 0; i < 0.6f; i += 0.05f){
			
			yield return new  WaitForSeconds(.0005f);
			DarkRen.color = new Color(1, 1, 1, i);
		}
		
		
		GameObject.Find("Inventory").BroadcastMessage("showDiary4", SendMessageOptions.DontRequireReceiver);
		
	}
	
	/// <summary>
	/// Uses the same dim as StartBlur. It then enables whichever lid collider matches the sprite
	/// Update chose with the same condition.
	/// </summary>
	IEnumerator StartBlur2 (){
		for(float i = 0; i < 0.6f; i += 0.05f){
			
			yield return new  WaitForSeconds(.0005f);
			DarkRen.color = new Color(1, 1, 1, i);
		}
		if (Inventory.gunActive == false && AtticStolbs.WormDead == false) {
			closeBoxCol.enabled = true;
		} else {
			openBoxCol.enabled = true;
		}
		

	}

	/// <summary>
	/// Plays the close-up sound, lifts the dim, and stops the girl's audio. It then raises the Fon
	/// alpha by 0.1 per step over 21 steps of 0.05 s, about one second in total, before showing the
	/// fall text.
	/// </summary>
	IEnumerator StopBlur (){
		
		AudioSource audio = GameObject.Find("close_up_sit2").GetComponent<AudioSource>();
		audio.Play();
		
		for(float i = 0.6f; i > 0; i -= 0.05f){
			
			yield return new  WaitForSeconds(.0005f);
			DarkRen.color = new Color(1, 1, 1, i);
		
			
		}
	
		AudioSource audio2 = GameObject.Find("girl").GetComponent<AudioSource>();
		audio2.Stop();

		float b = 0;
		for(int i = 0; i < 21 ; i++){
		FonRen.color = new Color(1,1,1,b);
		b += 0.1f;
		
			yield return new  WaitForSeconds(.05f);
		
		}
		if (Inventory.lang == 1){
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы теряете равновесие и падаете на пол, ожидая худшего.", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 2){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You're losing your consciousness. You fall down on the floor, waiting for the worst to happen...", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 3){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu perds connaissance. Tu tombes sur le plancher et tu t'attends au pire.", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 4){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie verlieren das Gleichgewicht und fallen auf den Boden, das Schlimmste zu erwarten.", SendMessageOptions.DontRequireReceiver);
		}
		

		listCol.enabled = false;
		CloseGirlCol.enabled = false;
		lookHoreRen.enabled = false;
		lookGirlRen.enabled = false;
		girlRen.enabled = false;
		// Everything about the girl is hidden while the screen is covered. After a 5 s hold, Fon
		// fades back over another 21 steps.
		yield return new  WaitForSeconds(5f);

		b = 1f;
		for(int i = 0; i < 21 ; i++){
			FonRen.color = new Color(1,1,1,b);
			b -= 0.1f;
			
			yield return new  WaitForSeconds(.05f);
			
		}

		// Controls return after the fade. The second text, saying the woman has gone, follows 5 s
		// later.
		boxCol.enabled = true;
		GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);		
		yield return new WaitForSeconds(5f);
		if (Inventory.lang == 1){
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы открываете глаза и понимаете, что ничего страшного не случилось. Девушка исчезла!", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 2){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You open your eyes and realise that nothing happened. The woman's gone!", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 3){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu ouvres les yeux et réalise que rien n'est arrivé. La femme a disparu!", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 4){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie öffnen die Augen und erkennen, dass nichts Schlimmes passiert ist. Sie verschwand!", SendMessageOptions.DontRequireReceiver);
		}

	
	}

	/// <summary>
	/// Lifts the dim, then marks the gun loaded if the bullet was actually taken in Update. After
	/// 0.5 s it re-enables the box, and the girl only if the close-up was never taken.
	/// </summary>
	IEnumerator StopBlur2 (){
		
		for(float i = 0.6f; i > 0; i -= 0.05f){
			
			yield return new  WaitForSeconds(.0005f);
			DarkRen.color = new Color(1, 1, 1, i);
			
			
		}
		if (Inventory.gunActive == false && Inventory.gunInv == true && AtticStolbs.WormDead == false) {
		
			Inventory.gunActive = true;
		}
		yield return new WaitForSeconds(.5f);
		boxCol.enabled = true;
		if (takeListHore == false) {
			
			
			girlCol.enabled = true;
		}
	}
	
	
	
	/// <summary>
	/// This 0.2 s delay is what keeps the lid click from also opening the box in the same frame.
	/// </summary>
	IEnumerator Time (){
		yield return new WaitForSeconds(.2f);
		openBoxCol.enabled = true;
		
		
	}
}
