/*
 * Runs the encounter with the figure in the house. After a delay it shows the figure, plays
 * ambient sound and sends a long monologue to the control panel, then offers two choice buttons
 * and shows the clickable front figure. A left click on that figure with the gun active starts the
 * death sequence; without it, a sound plays and the main camera's children get "startDeath". The
 * death sequence fades in the "Fon" image, then hands off through a relay: each Fade2 to Fade9
 * method sets one narration line and starts the matching TextN coroutine, which fades the line out
 * and calls the next Fade method, until Text9 loads scene "Scane22". Every localized text is
 * chosen by Inventory.lang: 1 gives the Russian strings, 2 English, 3 French and 4 German.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Woods : MonoBehaviour {

	Color flash; 

	/// <summary>
	/// Sprite from the "noise" object, switched on for 0.3 s when the figure first appears and
	/// again when it changes.
	/// </summary>
	private SpriteRenderer noiseRen;

	/// <summary>
	/// wood1 is the figure shown during the monologue; wood2 replaces it once the choices appear
	/// and is hidden again when it is shot.
	/// </summary>
	private SpriteRenderer WoodBackRen, WoodFrontRen;

	/// <summary>
	/// Narration label for the death sequence; the Fade methods and the Text coroutines set its
	/// text and alpha.
	/// </summary>
	private Text text1;

	/// <summary>
	/// Image whose alpha Fade raises from 0 to about 1 before the first narration line appears.
	/// </summary>
	private Image FonRen;

	/// <summary>
	/// Played as "deathAnim" when the figure is shot; the AudioSource on the same object gives the
	/// sound for the unarmed click.
	/// </summary>
	private Animation DeathAnim;

	/// <summary>
	/// Collider of wood2 that Update tests clicks against; ShowWoods switches it on with the
	/// choices, and a successful shot switches it off.
	/// </summary>
	private BoxCollider WoodFrontCol;
	/// <summary>
	/// Static flag that Start sets to false; ShowWoods sets it to true after both choice buttons
	/// have been broadcast.
	/// </summary>
	public static bool showBut;
	bool trigercor;

	/// <summary>
	/// Looks up components by exact GameObject name, so a missing object makes the GetComponent
	/// call after it throw.
	/// </summary>
	void Start(){
		noiseRen = GameObject.Find("noise").GetComponent<SpriteRenderer>();

		WoodBackRen = GameObject.Find("wood1").GetComponent<SpriteRenderer>();
		WoodFrontRen = GameObject.Find("wood2").GetComponent<SpriteRenderer>();

		Image Menubut_Im = GameObject.Find("MenuBut").GetComponent<Image>();
		Button Menubut_Bt = GameObject.Find("MenuBut").GetComponent<Button>();

		DeathAnim = GameObject.Find("DeathAnim").GetComponent<Animation>();
		text1 = GameObject.Find("Text1").GetComponent<Text>();
		WoodFrontCol = GameObject.Find("wood2").GetComponent<BoxCollider>();       
        FonRen = GameObject.Find("Fon").GetComponent<Image>();

		// Both the Button and its Image are disabled, so the menu button is neither drawn nor
		// clickable in this scene.
		Menubut_Bt.enabled = false;
		Menubut_Im.enabled = false;
        // ShowWoods runs the scene's timeline, about 60.6 s in all, while Update handles clicks
        // alongside it.
        StartCoroutine("ShowWoods");
        showBut = false;
	}
	
	/// <summary>
	/// Checks each frame for a left click and tests it only against the front figure's collider.
	/// Both branches need Inventory.gunNum to equal Inventory.InvetoryObjPick, and gunActive
	/// decides which branch runs, so at most one of them fires per click.
	/// </summary>
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Collider.Raycast tests only this collider, out to 100 units along the camera ray, so
			// other colliders in front do not block the hit.
			if (WoodFrontCol.Raycast (ray, out hit, 100) && Inventory.gunActive == true && Inventory.gunNum == Inventory.InvetoryObjPick)
			{
				AudioSource theFire = GameObject.Find("wood2").GetComponent<AudioSource>();
				theFire.Play();
				
				AudioSource woods_death = GameObject.Find("woods_death").GetComponent<AudioSource>();
				woods_death.Play();

				// ShowWoods starts the ambient sound on wood1 for lang 1 and on noise otherwise,
				// so the same test picks the source to stop here.
				if(Inventory.lang == 1){
				AudioSource woodsNoise = GameObject.Find("wood1").GetComponent<AudioSource>();
				woodsNoise.Stop();}
				else{
				AudioSource woodsNoise = GameObject.Find("noise").GetComponent<AudioSource>();
				woodsNoise.Stop();}

				WhiteIn.whitein = true;
				// Sprite and collider go off together, reversing what ShowWoods does when the
				// figure appears.
				WoodFrontRen.enabled = false;
				WoodFrontCol.enabled = false;
				DeathAnim.Play("deathAnim");
                Inventory.showInventory = false;
				// HideControls goes to every child of ContrlPanel; DontRequireReceiver means no
				// error is raised if nothing handles it.
				GameObject.Find("ContrlPanel").BroadcastMessage("HideControls",SendMessageOptions.DontRequireReceiver);
                Inventory.showInventory = false;
                ButWoods.lastdeath = true;
				// Fade opens the narration chain that ends in loading Scane22.
				StartCoroutine("Fade");
			}

			// Same hit test, but with the gun inactive the figure stays: only the death sound
			// plays and the camera is told to start its death handling.
			if (WoodFrontCol.Raycast (ray, out hit, 100) && Inventory.gunActive == false && Inventory.gunNum == Inventory.InvetoryObjPick) {
				AudioSource deathanima = GameObject.Find("DeathAnim").GetComponent<AudioSource>();
				deathanima.Play();
				GameObject.Find("Main Camera").BroadcastMessage("startDeath",SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Timeline: 10 s of waiting, then the figure and the monologue, a 50 s wait, and finally the
	/// two choice buttons and the front figure. If Inventory.lang is outside 1 to 4, no monologue
	/// is sent and both button labels stay null.
	/// </summary>
	IEnumerator ShowWoods () {

		yield return new WaitForSeconds(10);
		noiseRen.enabled = true;
		WoodBackRen.enabled = true;

		if (Inventory.lang == 1) {
			AudioSource woodsNoise = GameObject.Find("wood1").GetComponent<AudioSource>();
			woodsNoise.Play ();
		}
		else{
			AudioSource woodsNoise = GameObject.Find("noise").GetComponent<AudioSource>();
			woodsNoise.Play();}


		// Each language branch sends the whole monologue as one string to changeText on
		// ContrlPanel's children.
		if(Inventory.lang==1){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", 
			"Здравствуй сынок. Ты все же смог прийти. " +
			"Как ты уже понял, я не могу покинуть этот дом. " +
			"Но я всеми силами старался, чтобы ты услышал меня. И вот ты здесь. Когда я был молод, я был изгнан из города и скитался в лесу, пока не нашел этот дом. " +
			"В этой самой комнате я нашел древнюю книгу. " +
			"Книга пророчила мне вечную молодость и бессмертие, но потребовала от меня определенных жертв. " +
			"Ты должен понимать это как никто другой. Чтобы завершить начатое, мне понадобится твоя помощь. Я обещаю тебе то, чего сам страстно желаю — вечную жизнь. Дай мне руку, сын мой.",
			SendMessageOptions.DontRequireReceiver);	
        }

        if (Inventory.lang == 2)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
            "Welcome son. I'm glad you've made it. " +
            "As you see, I can't leave this house. I tried my best to summon you here, and here you are. When I was young, I was expelled from the city. "+
            "I was wandering in the forest until I found this house. At this very room I found an ancient book. " +
                "The book prophesied an eternal life for me. But to obtain it, I must make a sacrifice. " +
            "You have to understand me, son. I need your help to end what was once started. I promise you this, what I desire most. You will obtain eternal youth. Give me a hand my son.",
            SendMessageOptions.DontRequireReceiver);
        }

        if (Inventory.lang == 3)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
            "Bienvenue fiston. Je suis content de voir que tu as réussi. " +
            "Comme tu peux le voir, je ne peux pas quitter cette maison. "+
            "J'ai fait de mon mieux pour te faire venir ici, et te voici. Quand j'étais plus jeune, j'ai été banni de la ville. J'ai erré dans la forêt jusqu'à trouver cette maison. " +
            "Dans cette chambre, j'ai trouvé un ancien manuscrit. " +
            "Ce livre me promettait la vie éternelle. Mais pour l'obtenir, un sacrifice était nécessaire. " +
            "Tu dois me comprendre mon fils. J'ai besoin de ton aide pour finir ce que j'ai commencé. Je te promets que c'est ce que je désire le plus. Tu obtiendras la jeunesse éternelle. Donne-moi un coup de main, fiston.",
            SendMessageOptions.DontRequireReceiver);	
        }

		if(Inventory.lang==4){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", 
			"Hallo Sohn. Du könntest kommen. " +
			"Wie du bereits wissen, kann ich dieses Haus nicht verlassen. Aber ich habe versucht, dass du mich gehört. Und hier bist du. Als ich jung war, war ich aus der Stadt vertrieben und in den Wald gewandert, bis er das Haus gefunden. "+
			"In diesem Raum fand ich ein altes Buch. Das Buch hat mir versprochen, "+
			"die ewige Jugend und Unsterblichkeit, sondern verlangte Opfer von mir. Du müsst das wie kein anderes verstehen. "+
			"Um den Job zu beenden, ich brauche Ihre Hilfe. Ich verspreche Ihnen, was ich mir wünschen — das ewige Leben. Gib mir deine Hand, mein Sohn.",
			SendMessageOptions.DontRequireReceiver);
        }
       
       // Time2 scrolls the monologue panel alongside this coroutine; ShowWoods does not wait for
       // it.
       StartCoroutine ("Time2");
        // The noise sprite was enabled above, so it stays visible for only 0.3 s.
        yield return new WaitForSeconds(0.3f);
        noiseRen.enabled = false;
        // The choices appear 50 s later; Time2 finishes scrolling after about 37.5 s of that time
        // (a 4 s delay plus about 33.5 s of scrolling).
        yield return new WaitForSeconds(50);
        // Each array is a message payload: index 0 is the button label and index 1 a scene name,
        // which is "Scane13" for both buttons.
        object[] objects1 = new object[2];
        object[] objects = new object[2];

			if(Inventory.lang==1){
			objects[0] = "Подать руку";
			objects1[0] = "Сбежать";}

            if (Inventory.lang == 2)
            {
                objects[0] = "Give hand";
                objects1[0] = "Run";
            }

            if (Inventory.lang == 3)
            {
                objects[0] = "L'aider";
                objects1[0] = "Courir";
            }

		if(Inventory.lang==4){
			objects[0] = "Geben eine Hand";
			objects1[0] = "Weglaufen";
		}
			objects1[1] = "Scane13";
			// The run label goes to showBut4 and the give-hand label to showBut3.
			GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", objects1, SendMessageOptions.DontRequireReceiver);
			
			objects[1] = "Scane13";
			GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", objects, SendMessageOptions.DontRequireReceiver);

			// Under another 0.3 s noise flash, wood1 is swapped for wood2, and its collider is
			// switched on for Update's hit test.
			noiseRen.enabled = true;
			WoodFrontCol.enabled = true;
			WoodBackRen.enabled = false;
			WoodFrontRen.enabled = true;
			showBut = true;
			yield return new WaitForSeconds(0.3f);
			noiseRen.enabled = false;
	}

    /// <summary>
    /// Started from Update on a shot. It waits 2 s, fades Fon up to opaque white, stops the forest
    /// ambience if that object exists, shows the first narration line and starts Text1.
    /// </summary>
    IEnumerator Fade()
    {
        
        yield return new WaitForSeconds(2);
        float i = 0;

        // Across 21 steps the alpha takes the values 0, 0.05, and so on up to about 1.0, one step
        // every 0.05 s, so the fade lasts just over one second.
        for (int step = 0; step < 21; step++)
        {
            
            FonRen.color = new Color(1, 1, 1, i);
            i += 0.05f;
            
              yield return new WaitForSeconds(0.05f);
        }

        // Find returns null when no forest_ambience object is in the scene, so the sound is
        // stopped only when the object is found.
        GameObject forest = GameObject.Find("forest_ambience");
		if(forest != null)
		{
			AudioSource forest_ambience = GameObject.Find("forest_ambience").GetComponent<AudioSource>();
			forest_ambience.Stop();
		}
		text1.enabled = true;
		if (Inventory.lang == 1) {
			text1.text = "Вы стреляете в Вудса. Он издает демонический крик. Вы чувствуете, как земля уходит у вас из под ног.";}
		if (Inventory.lang == 2) {
			text1.text = "You shoot Mr.Woods as he utters a demonic cry. You feel the floor shaking.";}
		if (Inventory.lang == 3) {
			text1.text = "Tu tires sur M.Woods, il émet un cri démoniaque. Tu sens tout l'étage trembler.";}
		if (Inventory.lang == 4) {
			text1.text = "Sie schießen im Wodds. Er veröffentlicht ein dämonischer Schrei. Man fühlt sich wie der Boden Sie unter den Füßen verlässt.";}
		
       // From here on Text1 and the Fade methods call each other in turn until Text9 ends the
       // chain.
       StartCoroutine("Text1");
        
    }

    /// <summary>
    /// Shows the second narration line. StopAllCoroutines ends every coroutine on this behaviour,
    /// including a ShowWoods or Time2 that is still running and the Text1 that called this method,
    /// which has nothing left to do. It runs before StartCoroutine, so Text2 is not stopped along
    /// with them. The alpha is reset to 1 because Text1 left it just below 0.
    /// </summary>
    void Fade2()
        {
        StopAllCoroutines();
        text1.color = new Color(1, 1, 1, 1);
		            if(Inventory.lang==1){
			text1.text = "Вы понимаете, что невидимая сила, словно взрывом, выбросила вас в окно. Вы падаете на листья и тут же бросаетесь бежать.";}
		            if (Inventory.lang == 2)
		            {
		                text1.text = "You realise that an invisible force, like an explosion, throws you out of the window. You fall down on some leaves and rush away from the house.";
		            }
		            if (Inventory.lang == 3)
		            {
		                text1.text = "Tu réalises que cette force invisible, comme une explosion t'a éjecté par la fenêtre. Tu tombes sur un tas de feuilles et tu t'enfuis de cette maison.";
		            }
		if (Inventory.lang == 4)
		{
			text1.text = "Eine unsichtbare Kraft, die Explosion warf sie aus dem Fenster. Sie fallen auf den Blättern und zu laufen.";}
		
        StartCoroutine("Text2");
    }

   /// <summary>
   /// Same steps as Fade2 for the third line: stop the coroutines, make the text opaque again, pick
   /// the text by lang, start Text3.
   /// </summary>
   void Fade3()
        {
        StopAllCoroutines();
        text1.color = new Color(1, 1, 1, 1);

		            if(Inventory.lang==1){
			text1.text = "Рассудок помутнен, вы бежите не замечая мира вокруг. Из последних сил рвете мышцы в агонии, убегая все дальше и дальше.";}
		            if (Inventory.lang == 2)
		            {
		                text1.text = "Your mind is blinded as you run through the woods, without even seeing. You gather up all your will and tear your muscles in an attempt to escape this nightmare.";
		            }
		            if (Inventory.lang == 3)
		            {
		                text1.text = "Tu as l'esprit embrouillé, tu cours à travers les bois sans même regarder autour de toi. Tu rassembles tes dernières forces et déchires tes muscles pour essayer d'échapper à ce cauchemar.";
		            }
		if (Inventory.lang == 4)
		{
			text1.text = "Sie laufen, ohne auf der ganzen Welt zu bemerken. Die letzte Anstrengung Sie Muskeln in Agonie zu reißen, läuft weiter und weiter.";}
		
        StartCoroutine("Text3");}

    /// <summary>
    /// Fade4 through Fade9 follow the same pattern, each with its own line and the next TextN.
    /// </summary>
    void Fade4()
        {
        StopAllCoroutines();
        text1.color = new Color(1, 1, 1, 1);
		            if(Inventory.lang==1){
			text1.text = "Тьма заполоняет ваш разум. Вы уже начинаете cмиряться с неминуемым концом.";}
		            if (Inventory.lang == 2)
		            {
		                text1.text = "Darkness fills your mind. You accept your terrible fate. This is the end for you.";
		            }
		            if (Inventory.lang == 3)
		            {
		                text1.text = "L'obscurité envahit ton esprit. Tu te résignes à ton terrible destin, c'est la fin pour toi.";
		            }
		if (Inventory.lang == 4)
		{
			text1.text = "Dunkelheit füllt Ihren Geist. Sie fast bis zum unvermeidlichen Ende versöhnt.";}
		
        StartCoroutine("Text4");

    }
        
   void Fade5()
        {
        StopAllCoroutines();
        text1.color = new Color(1, 1, 1, 1);
		            if(Inventory.lang==1){
			text1.text = "Вас пробуждает звук приближающегося автомобиля. Визг тормозов приводит вас в сознание.";}
		            if (Inventory.lang == 2)
		            {
		                text1.text = "You hear a weak car noise. It is getting closer. The sound of brakes wakes you up.";
		            }
		            if (Inventory.lang == 3)
		            {
		                text1.text = "Tu entends un faible bruit de voiture. Elle se rapproche. Le crissement des freins te réveille.";
		            }
		if (Inventory.lang == 4)
		{
			text1.text = "Du wachst auf den Klang eines herannahenden Auto. Quietschende Bremsen führt Sie im Auge behalten.";}
		
        StartCoroutine("Text5");

    }       

    void Fade6()
        {
        StopAllCoroutines();
        text1.color = new Color(1, 1, 1, 1);
		            if(Inventory.lang==1){
			text1.text = "Мужчина торопливо выходит из машины и спешит к вам. Его голос эхом отражается у вас в голове.";}
		            if (Inventory.lang == 2)
		            {
		                text1.text = "A man comes to you with haste, he helps you get up and leads you to his car.";
		            }
		            if (Inventory.lang == 3)
		            {
		                text1.text = "Un homme vient rapidement vers toi, il t'aide à te lever et te conduit à sa voiture.";
		            }
		if (Inventory.lang == 4)
		{
			text1.text = "Der Mann eilte aus dem Auto und eilt zu ihr. Seine Stimme hallt in Ihrem Kopf.";}
		
        StartCoroutine("Text6");

    }

    void Fade7()
        {
        StopAllCoroutines();
        text1.color = new Color(1, 1, 1, 1);
		            if(Inventory.lang==1){
			text1.text = "Вы подаете ему руку, собрав последние силы, поднимаетесь с земли и напрявляетесь к машине.";}
		            if (Inventory.lang == 2)
		            {
		                text1.text = "You take his hand, and using your last bit of energy, move your feet towards the car...";
		            }
		            if (Inventory.lang == 3)
		            {
		                text1.text = "Tu prends sa main, et utilises tes dernières forces pour bouger tes pieds vers la voiture...";
		            }
		if (Inventory.lang == 4)
		{
			text1.text = "Sie geben ihm eine Hand, seine letzte Kraft zu sammeln, steigt aus dem Boden und dann zum Auto.";}
		
        StartCoroutine("Text7");

    }

    void Fade8()
        {
        StopAllCoroutines();
        text1.color = new Color(1, 1, 1, 1);
		            if(Inventory.lang==1){
			text1.text = "Мужчина аккуратно сажает вас на заднее сидение и поспешно уходит к водительскому месту.";}
		            if (Inventory.lang == 2)
		            {
		                text1.text = "The man carefully puts you in the backseat, and goes to the driver seat.";
		            }
		            if (Inventory.lang == 3)
		            {
		                text1.text = "L'homme t'installe soigneusement sur la banquette arrière, et se met à la place du conducteur.";
		            }
		if (Inventory.lang == 4)
		{
			text1.text = "Man sanft bringt Sie auf dem Rücksitz und eilte auf den Fahrersitz .";}

		
        StartCoroutine("Text8");

    }

    /// <summary>
    /// Final narration line; the Text9 it starts ends the chain with a scene load instead of
    /// another Fade call.
    /// </summary>
    void Fade9()
        {
        StopAllCoroutines();
        text1.color = new Color(1, 1, 1, 1);
		            if(Inventory.lang==1){
			text1.text = "Вам не верится, что кошмар окончен.";}
		            if (Inventory.lang == 2)
		            {
		                text1.text = "You can't believe it's finally over.";
		            }
		            if (Inventory.lang == 3)
		            {
		                text1.text = "Tu n'arrives pas à croire que ce cauchemar est fini.";
		            }
		if (Inventory.lang == 4)
		{
			text1.text = "Sie glauben nicht, dass der Alptraum vorbei ist.";}
		
        StartCoroutine("Text9");
    }


    /// <summary>
    /// Holds the current line for 4 s, then lowers alpha by 0.015 every 0.1 s. The values 1, 0.985,
    /// and so on down to -0.035 make 70 steps, about 7 s, before Fade2 replaces the text.
    /// </summary>
    IEnumerator Text1()
    {
        yield return new WaitForSeconds(4);
        float i = 1;
        // The bound below zero lets the loop set an alpha at or just under 0 before it exits.
        while (i > -0.05)
        {
            yield return new WaitForSeconds(0.1f);
            text1.color = new Color(1, 1, 1, i);
            i = i - 0.015f;
        }
        Fade2();
    }

            IEnumerator Text2()
            {
            yield return new WaitForSeconds(4);
            float i = 1;
            while (i > -0.05)
            {
                yield return new WaitForSeconds(0.1f);
                text1.color = new Color(1, 1,1, i);
                i = i - 0.015f;
            }
            Fade3();
        }

        IEnumerator Text3()
        {
        yield return new WaitForSeconds(4);
        float i = 1;
        while (i > -0.05)
        {
            yield return new WaitForSeconds(0.1f);
            text1.color = new Color(1, 1,1, i);
            i = i - 0.015f;
        }
        Fade4();
    }

    /// <summary>
    /// From Text4 on the step is 0.02, so alpha runs 1, 0.98, and so on down to -0.04: about 53
    /// steps, or roughly 5.3 s of fading.
    /// </summary>
    IEnumerator Text4()
    {
        yield return new WaitForSeconds(4);
        float i = 1;
        while (i > -0.05)
        {
            yield return new WaitForSeconds(0.1f);
            text1.color = new Color(1, 1, 1, i);
            i = i - 0.02f;
        }
        Fade5();
    }

    IEnumerator Text5()
    {
        yield return new WaitForSeconds(4);
        float i = 1;
        while (i > -0.05)
        {
            yield return new WaitForSeconds(0.1f);
            text1.color = new Color(1, 1, 1, i);
            i = i - 0.02f;
        }
        Fade6();
    }

    IEnumerator Text6()
    {
        yield return new WaitForSeconds(4);
        float i = 1;
        while (i > -0.05)
        {
            yield return new WaitForSeconds(0.1f);
            text1.color = new Color(1, 1, 1, i);
            i = i - 0.02f;
        }
        Fade7();
    }

    IEnumerator Text7()
    {
        yield return new WaitForSeconds(4);
        float i = 1;
        while (i > -0.05)
        {
            yield return new WaitForSeconds(0.1f);
            text1.color = new Color(1, 1, 1, i);
            i = i - 0.02f;
        }
        Fade8();
    }

    IEnumerator Text8()
    {
        yield return new WaitForSeconds(4);
        float i = 1;
        while (i > -0.05)
        {
            yield return new WaitForSeconds(0.1f);
            text1.color = new Color(1, 1, 1, i);
            i = i - 0.02f;
        }
        Fade9();
    }

    /// <summary>
    /// Last link in the chain: after the final line fades, it loads Scane22 instead of calling
    /// another Fade method.
    /// </summary>
    IEnumerator Text9()
    {
        yield return new WaitForSeconds(4);
        float i = 1;
        while (i > -0.05)
        {
            yield return new WaitForSeconds(0.1f);
            text1.color = new Color(1, 1, 1, i);
            i = i - 0.02f;
        }

		SceneManager.LoadScene("Scane22");
    }

	/// <summary>
	/// After 4 s, scrolls the Panel's ScrollRect from the top (1) toward the bottom (0), lowering
	/// the position by 0.003 every 0.1 s. The loop stops once the value drops below -0.003, after
	/// about 335 steps or 33.5 s, with a last value slightly under 0.
	/// </summary>
	IEnumerator Time2()
	{
		
		yield return new WaitForSeconds(4);
		float i = 1;
		while(i > -0.003f)
		{
			// Panel and its ScrollRect are looked up again on every step rather than cached, so
			// they must still exist for the whole scroll.
			GameObject.Find("Panel").GetComponent<ScrollRect>().verticalNormalizedPosition = i;
			yield return new WaitForSeconds(0.1f);
			i = i-0.003f;}
		
	}
}
