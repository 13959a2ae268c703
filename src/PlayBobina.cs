/*
 * Runs a clickable tape recorder. Each left click casts a ray against the recorder's box collider,
 * and the result depends on shared static state in Inventory and on this class's playerPlay and
 * playerPause flags: the click shows a description, inserts the picked reel, pauses or resumes.
 * Inserting a reel advances Inventory.bobinaKol. showText then uses that count with Inventory.lang
 * to pick one of eight AudioSources and to broadcast a matching transcript to ContrlPanel. After
 * each action the Time coroutine turns the collider back on half a second later, and Time2 slowly
 * scrolls the transcript panel from top to bottom. Start must run before any click is handled,
 * because it caches every object and component the click handling uses.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Linq;

public class PlayBobina : MonoBehaviour
{
	/// <summary>
	/// showText sets these to true when reels 1 to 4 play: key2found for reel 1 through key5found
	/// for reel 4. Nothing in this class clears them, and because they are static they keep their
	/// value across scene loads.
	/// </summary>
	public static bool key2found;
	public static bool key3found;
	public static bool key4found;
	public static bool key5found;
	private GameObject player;
	/// <summary>
	/// playerPlay and playerPause are kept exclusive. Each click branch that sets one clears the
	/// other, and Start turns a surviving playerPlay into playerPause.
	/// </summary>
	public static bool playerPlay;
	public static bool playerPause;
	/// <summary>
	/// Box collider on the bobinaplayer object. Every click is tested against it, and each acting
	/// branch switches it off until Time turns it back on.
	/// </summary>
	private BoxCollider playercol;
	/// <summary>
	/// Animator on the object this script is attached to. Its speed, 1 or 0, runs or freezes the
	/// recorder animation in step with the audio.
	/// </summary>
	private Animator plAnim;
	private GameObject bobina1Rus;
	private GameObject bobina2Rus;
	private GameObject bobina3Rus;
	private GameObject bobina4Rus;
	private GameObject bobina1Eng;
	private GameObject bobina2Eng;
	private GameObject bobina3Eng;
	private GameObject bobina4Eng;
	/// <summary>
	/// One AudioSource per reel and language. The Rus set plays when Inventory.lang is 1, and the
	/// Eng set plays for every other lang value, including the French and German texts.
	/// </summary>
	private AudioSource bobina1RusAud;
	private AudioSource bobina2RusAud;
	private AudioSource bobina3RusAud;
	private AudioSource bobina4RusAud;
	private AudioSource bobina1EngAud;
	private AudioSource bobina2EngAud;
	private AudioSource bobina3EngAud;
	private AudioSource bobina4EngAud;
	/// <summary>
	/// Sprite on the object named 2. It stays hidden until a reel is inserted or a saved play or
	/// pause state is restored.
	/// </summary>
	private SpriteRenderer rightBobina;
	// Use this for initialization
	void Start()
	{
		// GameObject.Find returns null for a missing or inactive object, and the GetComponent
		// calls below would then throw. These objects must therefore be active when Start runs.
		player = GameObject.Find("bobinaplayer");
		bobina1Rus = GameObject.Find("bobinaAnim/bobina1Rus");
		bobina2Rus = GameObject.Find("bobinaAnim/bobina2Rus");
		bobina3Rus = GameObject.Find("bobinaAnim/bobina3Rus");
		bobina4Rus = GameObject.Find("bobinaAnim/bobina4Rus");
		rightBobina = GameObject.Find("2").GetComponent<SpriteRenderer>();
		bobina1Eng = GameObject.Find("bobinaAnim/bobina1Eng");
		bobina2Eng = GameObject.Find("bobinaAnim/bobina2Eng");
		bobina3Eng = GameObject.Find("bobinaAnim/bobina3Eng");
		bobina4Eng = GameObject.Find("bobinaAnim/bobina4Eng");
		// playercol comes from bobinaplayer, while plAnim comes from the object this script sits
		// on.
		playercol = player.GetComponent<BoxCollider>();
		plAnim = GetComponent<Animator>();
		bobina1RusAud = bobina1Rus.GetComponent<AudioSource>();
		bobina2RusAud = bobina2Rus.GetComponent<AudioSource>();
		bobina3RusAud = bobina3Rus.GetComponent<AudioSource>();
		bobina4RusAud = bobina4Rus.GetComponent<AudioSource>();
		bobina1EngAud = bobina1Eng.GetComponent<AudioSource>();
		bobina2EngAud = bobina2Eng.GetComponent<AudioSource>();
		bobina3EngAud = bobina3Eng.GetComponent<AudioSource>();
		bobina4EngAud = bobina4Eng.GetComponent<AudioSource>();
		// With the animator off and the sprite hidden, nothing on the recorder moves or shows
		// until a reel goes in, unless the restore branch below turns them back on.
		plAnim.enabled = false;
		rightBobina.enabled = false;
		// These flags are static, so they outlive a scene reload. If a reel was playing or paused,
		// the recorder is shown with its animation held on the first frame at speed 0, and the
		// collider is turned back on. The reload silenced the reel, so it counts as paused.
		if (playerPause || playerPlay)
		{
			playerPlay = false;
			playerPause = true;
			playercol.enabled = true;
			plAnim.enabled = true;
			rightBobina.enabled = true;
			plAnim.Play(0);
			plAnim.speed = 0f;
		}

    }

    // Update is called once per frame
    void Update()
    
    {
      
        // The four branches below test the same click one after another. A branch's flag changes
        // can satisfy the conditions of a later one, so each acting branch disables playercol
        // first. The later raycasts against the now disabled collider then miss, so one click
        // takes one action.
        if (Input.GetMouseButtonDown(0))
		{
            RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The recorder is described only while no reel has been inserted (bobinaKol is 0), no
            // inventory button is active and nothing is playing or paused. The text goes to
            // ContrlPanel and its children through BroadcastMessage, and a lang outside 1 to 4
            // sends no text.
            if (playercol.Raycast(ray, out hit, 100.0f) && Inventory.bobinaKol ==0 && !Inventory.buttonInv1 && !Inventory.buttonInv3 && !Inventory.buttonInv2 && !Inventory.buttonInv4 && !playerPause && !playerPlay)
            {
				StartCoroutine("TimeText");

				if (Inventory.lang == 1)	{GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Новомодный магнитофон, теперь такие есть практически у всех. Похоже он работает, но вы не видите шнура питания. И слота для батареек тоже не видно...", SendMessageOptions.DontRequireReceiver);}
				if (Inventory.lang == 2)    {GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "This is a modern tape recorder. It can playback records. Doesn't seem to have wires or batteries, but a light indicates that it is ON.", SendMessageOptions.DontRequireReceiver);}
				if (Inventory.lang == 3)    {GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Il s'agit d'un magnétoscope moderne. Il peut jouer des cassettes. Il n'y a pas l'air d'avoir des piles ou une prise mais une lumière indique que la machine est allumée.", SendMessageOptions.DontRequireReceiver);}
				if (Inventory.lang == 4)    {GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Ein neumodisches Tonbandgerät, nun gibt es fast alles. Es funktioniert, aber Sie nicht das Netzkabel zu sehen. Das Akkufach ist auch nicht gesehen...", SendMessageOptions.DontRequireReceiver);}
            }
            
            // A reel goes in only when the reel item is in the inventory and is the item currently
            // picked, with the two compared by slot number.
            if (playercol.Raycast(ray, out hit, 100.0f) && Inventory.bobinaInv && Inventory.bobinaNum == Inventory.InvetoryObjPick)
            {
				// The reel leaves the inventory: the item count drops by one and the pick is
				// cleared.
				Inventory.InvetoryObjNum--;
				Inventory.InvetoryObjPick = 0;
				// The reel already in the recorder stops before the new one goes in.
				if (Inventory.bobinaKol == 1)						{if (Inventory.lang == 1) { bobina1RusAud.Stop(); } else bobina1EngAud.Stop(); }
				if (Inventory.bobinaKol == 2)						{if (Inventory.lang == 1) { bobina2RusAud.Stop(); } else bobina2EngAud.Stop(); }
				if (Inventory.bobinaKol == 3)						{if (Inventory.lang == 1) { bobina3RusAud.Stop(); } else bobina3EngAud.Stop(); }
				// The running count, not which reel item was used, selects the recording. For
				// example, bobinaKol 0 becomes 1 and the first recording plays; bobinaKol 2 stops
				// the second source above, becomes 3, and the third recording plays.
				Inventory.bobinaKol ++;
				playercol.enabled = false;
				plAnim.enabled = true;
				rightBobina.enabled = true;
				Inventory.bobinaInv = false;
				// Speed is set back to 1 because a pause or a restored state leaves the animator
				// frozen at speed 0.
				plAnim.speed = 1.0f;
				plAnim.Play(0);
				showText();
				playerPlay = true;
				// Time brings the collider back after 0.5 s. Time2 is stopped before it is started
				// so the transcript scroll begins again from the top, rather than two scrolls
				// writing to the panel at once.
				StartCoroutine("Time");
				StopCoroutine("Time2");
				StartCoroutine("Time2");
				Inventory.buttonInv1 = false;
				Inventory.buttonInv2 = false;
				Inventory.buttonInv3 = false;
				Inventory.buttonInv4 = false;
				// The inventory button flags are cleared, and buttonPick is broadcast to the
				// Inventory object and its children. Receivers are optional because of
				// DontRequireReceiver.
				GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);
				// Items stored after the reel move down one slot to close the gap. With bobinaNum
				// 2 and gunNum 4, gunNum becomes 3, while an item in slot 1 keeps its number.
				// bobinaNum is zeroed only after these lines because every comparison reads it.
				if (Inventory.svabrNum > Inventory.bobinaNum) { Inventory.svabrNum--; }
				if (Inventory.scalpelNum > Inventory.bobinaNum) { Inventory.scalpelNum--; }
				if (Inventory.keyJanitorNum > Inventory.bobinaNum) { Inventory.keyJanitorNum--; }
				if (Inventory.flashLightNum > Inventory.bobinaNum) { Inventory.flashLightNum--; }
				if (Inventory.gunNum > Inventory.bobinaNum) { Inventory.gunNum--; }
				Inventory.bobinaNum = 0;

			}

			// Pause needs a reel already out of the inventory and playback running. The animation
			// freezes at speed 0, and the current source is paused, chosen by bobinaKol and lang
			// in the same way as showText.
			if (playercol.Raycast(ray, out hit, 100.0f) && !Inventory.bobinaInv && playerPlay)
			{
				playercol.enabled = false;
				playerPlay = false;
				plAnim.speed = 0;
				if (Inventory.bobinaKol == 1)						{if (Inventory.lang == 1) { bobina1RusAud.Pause(); } else bobina1EngAud.Pause(); }
				if (Inventory.bobinaKol == 2)						{if (Inventory.lang == 1) { bobina2RusAud.Pause(); } else bobina2EngAud.Pause(); }
				if (Inventory.bobinaKol == 3)						{if (Inventory.lang == 1) { bobina3RusAud.Pause(); } else bobina3EngAud.Pause(); }
				if (Inventory.bobinaKol == 4)						{if (Inventory.lang == 1) { bobina4RusAud.Pause(); } else bobina4EngAud.Pause(); }
				playerPause = true;
				// Only Time is started here, so a transcript scroll already under way keeps
				// running while the reel is paused.
				StartCoroutine("Time");
			}

			// Resume re-runs showText, which calls Play on the same source and re-sends the
			// transcript. Time2 restarts, so the text scrolls again from the top after four
			// seconds.
			if (playercol.Raycast(ray, out hit, 100.0f) && !Inventory.bobinaInv && playerPause)
			{
				playercol.enabled = false;
				playerPause = false;
				playerPlay = true;
				plAnim.speed = 1;
				showText();
				StopCoroutine("Time2");
				StartCoroutine("Time2");
				StartCoroutine("Time");
			}
		}

    }

	/// <summary>
	/// Plays the recording for the count in Inventory.bobinaKol (1 to 4) and broadcasts its
	/// transcript as changeText to ContrlPanel; any other count does nothing. Language 1 uses the
	/// Rus source and text. Every other language uses the Eng source, with text only for lang 2, 3
	/// or 4, so a higher lang gets audio without text. Update calls this method both when a reel is
	/// inserted and when playback resumes, and each call sets that reel's key flag again.
	/// </summary>
	void showText()
	{
		if (Inventory.bobinaKol == 1)
		{
			if (Inventory.lang == 1)
			{
				bobina1RusAud.Play();
				key2found = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", 
					"Прошла неделя с момента моего приезда в гостиницу. Тут рай для исследователей паранормального. Я попросил поселить меня в комнату в которой жила сумашедшая женщина, о которой писали в газетах. Атмосфера непередаваемая. Мы сдружились с Мисс Мэри Вудс, Мистер Вудс явно уделяет ей мало внимания. Я привез свою подзорную трубу, и вечерами мы с Мэри наблюдаем за звездами. Вудсу это не нравится, — он запирает кухню на ночь. Но мы сделали дубликат ключа и спрятали его в бачке унитаза, на всякий случай.", 
					SendMessageOptions.DontRequireReceiver);

			}
			else 
			{ bobina1EngAud.Play();
				// The English source plays here for lang 2, 3 and 4 alike; only the broadcast text
				// differs by language.
				key2found = true;
				if (Inventory.lang == 2)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"A week has passed since my arrival. This place is just a treasure for paranormal activity research. I asked for a room that was once used by a crazy woman with a child. "+
						"She was in the newspapers. This place has a unique atmosphere. We’ve established a good friendship with Mary Woods. Mr.Woods should probably pay more attention. I brought my telescope with me and "+
						"we often observe stars in the night with Mary. Mr. Woods doesn't appreciate this, and locks the dining room every night, but we have a spare key. We usually hide it in the toilet tank.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"Une semaine est passée depuis mon arrivée. Cette endroit est juste une bénédiction pour la recherche d'activités paranormales. J'ai demandé une chambre qui a une fois été utilisé par une folle avec son enfant. "+
						"Elle était dans les journaux. Cette endroit délivre une atmosphère assez unique. Je m'entends assez bien avec Mary Woods. M.Woods devrait probablement faire plus attention. J'ai ramené mon téléscope avec moi et "+
						"avec Mary nous observons souvent les étoiles. M.Woods n'a pas du tout apprécié et ferme la salle à manger tous les soirs, mais nous avons un double des clés. On la cache d'habitude dans les toilettes.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"Eine Woche war seit meiner Ankunft im Hotel übergeben. Es ist einfach ein Paradies für paranormal Ermittler. Ich fragte in den Raum zu regeln, wo eine wütende Frau lebte, die in den Zeitungen geschrieben wurde. "+
						"Die Atmosphäre ist unbeschreiblich. Wir wurden Freunde mit Miss Mary Woods. Herr Woods zahlt wenig Aufmerksamkeit auf seine Frau. Ich brachte sein Teleskop. Am Abend ich mit Mary beobachten die Sterne. "+
						"Herr Woods mag es nicht — er schließt die Küche in der Nacht. Aber wir haben einen doppelten Schlüssel gemacht, und versteckten sie in den Spülkasten, nur für den Fall.", SendMessageOptions.DontRequireReceiver);
				}

			}
		}
		if (Inventory.bobinaKol == 2)
		{
			if (Inventory.lang == 1)
			{
				bobina2RusAud.Play();
				key3found = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
					"Вчера приехал странный постоялец и пообещал расплатиться утром, после ночлега. Ночью я проснулся от грохота в коридоре и выбежал на шум. Мистер вудс выбивал дух из нового постояльца посреди корридора. Оказалось, постоялец был бродягой-наркоманом. Выкрал ночью ключ от аптечки в надежде разжиться опиатами. Я предложил сдать его властям, но Вудс решил разобраться сам. Завел парня в столовую и закрыл за собой дверь на ключь. Я не стал вмешиваться. Утром бедняги и след простыл, а вот ключ так и не нашли.",
					SendMessageOptions.DontRequireReceiver);
			}
			else 
			{
				// Second reel: same pattern as the first, marking key3found.
				bobina2EngAud.Play();
				key3found = true;
				if (Inventory.lang == 2)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"A new guest arrived yesterday. He was tired and had promised to pay after he'd have enough sleep. I woke up in the middle of the night because of the noise that was coming from the corridor. Mr. Woods was beating the shit out of our new guest. "+
						"It turned out that the guest was just a junkie. He stole the medkit key in order to find some stuff there. I suggested to call the cops but Woods said that there's no need to. He grabbed the guy and threw him into the dining room, than entered himself and "+
						"locked the door. The next morning there was no sign of the guy, nor the medkit key. I still wonder where it might be.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"Un nouvel invité est arrivé hier. Il était fatigué et a promis de payer après avoir bien dormi. Je me suis réveillé au beau milieu de la nuit à cause d'un bruit qui venait du couloir. M.Woods était en train de violemment frapper notre nouvel invité. "+
						"Il s'est avéré qu'il n'était rien d'autre qu'un junkie. Il a volé la clé du kit médical pour essayer d'y trouver de la drogue. J'ai proposé d'appeler la police mais M.Wood a dit que c'était inutile. Il a empoigné l'homme, l'a jeté dans la salle à manger et s'est enfermé avec lui. "+
						"Le matin suivant, il n'y avait plus aucun signe de l'homme ou de la clé du kit médical. Je me demande toujours où ils sont passés.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"Gestern kam der seltsame Gast und versprach, am Morgen nach einer Übernachtung zu zahlen. In der Nacht wachte ich durch den Lärm auf dem Flur auf und lief zu dem Lärm. Herr Woods geklopft Geist der neuen Mieterin in der Mitte des Korridors. "+
						"Es stellte sich heraus, der Gast ein Hobo-Süchtigen war. Nachts stahl der Vagabund den Schlüssel für die Erste-Hilfe-Kit und wollte Opiate zu finden. Ich bot es den Behörden zu ergeben, aber Herr Woods hat sich entschieden, sich zu untersuchen. "+
						"Er brachte ein Tramp in der Küche und schloss die Tür mit einem Schlüssel. Ich beschloss, nicht zu intervenieren. Am Morgen hatte der arme Mann verschwunden, aber der Schlüssel wurde nie gefunden.", SendMessageOptions.DontRequireReceiver);
				}

			}
		}
		if (Inventory.bobinaKol == 3)
		{
			if (Inventory.lang == 1)
			{
				bobina3RusAud.Play();
				key4found = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
					"Прошел год, как я живу в гостинице Вудс. Ночью меня мучают кошмары, да такие, что словами не выразить. К нам в 202 заселился молодой человек из англии — Найджел Вэлд. Он путешествует и изучает химическую структуру земли. Вудс попросил его заняться выведением неведанной мной ранее формулы. При смешивание химикатов произошел взрыв, и парню перекосило все лицо. Он поначалу убивался горем, но после того как Вудс нарисовал его портрет, — потерял рассудок. Сидел у портрера все время и бормотал непрерывно английское слово — handsome, а потом и вовсе закрылся в своей комнате, достучаться до него можно было только позвонив по телефону.",
					SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				// Third reel: same pattern, marking key4found.
				bobina3EngAud.Play();
				key4found = true;
				if (Inventory.lang == 2)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"It's been a year since I moved in here. I have horrible dreams, can't really describe them. 202 is being occupied by an Englishman, Nigel Weld. He is a chemist traveling around the world, learning things. Woods asked him to concut a formula that I've never seen before. "+
						"An accident happened during the experiment, and Nigel's face got messed up. He fell into depression, and after Woods made a portrait of him, he totally lost his mind. Sitting in his room moaning only one word - handsome. After some time he locked himself in 202. The only way to reach him is to use the phone.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"Cela fait maintenant un an que j'ai emménagé ici. Je fais d'horribles cauchemars, je ne peux pas vraiement les décrire. La chambre 202 est occupée par un anglais, un certain Nigel Weld. C'est un chimiste qui voyage autour du monde, apprenant des choses. Woods lui a demandé de créer une formule que je n'ai jamais vu auparavant. "+
						"Un accident est survenu pendant l'expérience et le visage de Nigel a été abîmé. Il est tombé en dépression, et après que Woods ait fait un portrait de lui, il a totalement perdu la raison. Restant assis dans sa chambre et marmonnant un seul mot - beau. Après quelque temps, il s'est enfermé dans la chambre 202. L'unique moyen de le joindre est d'utiliser le téléphone.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"Ein Jahr ist vergangen, seit ich in einem Hotel Woods leben. In der Nacht wurde ich von Alpträumen geplagt. In 202 bevölkert junger Mann aus England — Nigel Veld. Er reist und untersucht die chemische Struktur der Erde. Herr Woods, fragte der Mann eine Formel abzuleiten. "+
						"Beim Mischen von Chemikalien, ereignete sich eine Explosion, und Nigel verzog sein Gesicht. Zuerst tötet er Trauer. Aber nachdem Herr Woods gemalt sein Porträt — hat den Verstand verloren. Er saß die ganze Zeit auf das Porträt und ständig englische Wort murmelnd — handsome. "+
						"Dann sperrte er sich in seinem Zimmer, erreichen ihn war es nur möglich, per Telefon.", SendMessageOptions.DontRequireReceiver);
				}

			}
		}
		if (Inventory.bobinaKol == 4)
		{
			if (Inventory.lang == 1)
			{
				bobina4RusAud.Play();
				key5found = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
					"*Пииип* Раз два три, раз два, где эта кнопка *Пииип* ааа, это Пакстон, уборщик. Мистер вудс знает о ваших с Мэри отношениях Норман, скоро произойдет что-то страшное. Я знаю что вы любите Мэри, поэтому прошу вас, хватайте ее и детей и убегайте отсюда. Вудс ужасно зол! Он запер бедную Мэри в 203 комнате, я спрячу запасной ключ от комнаты в свою шкатулку. В ней три замка. Комбинации от замков вы найдете в моих записках. Прощайте Норман!",
					SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				// Fourth reel: same pattern, marking key5found.
				bobina4EngAud.Play();
				key5found = true;
				if (Inventory.lang == 2)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"*Beep* One two, One two where is goddamn button. *Beep* Ah… This is Paxton, the Janitor. Mister "+
						"Woods knows about your relationship with Mary, Norman. Something bad is going to happen soon. I know that you love Mary, and that’s why I will ask you to take her and the kids and run "+
						"away. Woods is enraged. He locked poor Mary in 203. I will hide the key in my casket. It has three locks. You will find codes in my notes. Good luck, Norman.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"*Bip* Un deux, Un deux, où est cette saleté de bouton. *Bip* Ah... C'est Paxton, le concierge. Monsieur "+
						"Woods est au courant pour ta relation avec Mary Norman. Quelque chose de mauvais va bientôt arriver. Je sais que tu aimes Mary, et c'est pourquoi je vais te demander de l'emmener avec les enfants loin "+
						"d'ici. Woods est furieux. Il a enfermé la pauvre Mary dans la chambre 203. Je vais cacher la clé dans mon casier. Il a trois cadenas. Tu trouveras les combinaisons dans mes notes. Bonne chance Norman.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
						"*piiiiiip* Ein, zwei, drei... eins, zwei... Wo diese Taste *Piip *? Aah, das Paxton, sauberer. Herr "+
						"Woods weiß über Ihre Beziehung mit Mary Norman, bald wird es etwas schrecklich sein. Ich weiß, dass Sie Mary lieben. Bitte, greifen sie und die Kinder und laufen weg von hier. Woods furchtbar wütend! "+
						"Er sperrte arme Mary im Raum 203. Ich werde einen Ersatz-Schlüssel für das Zimmer in einer Box zu verstecken. Die drei Lock-Box. Kombinationen von Schlössern können Sie in meinen Notizen finden. Auf Wiedersehen, Norman!", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

    /// <summary>
    /// Turns the click collider back on 0.5 s after an action. Until then every raycast in Update
    /// misses, which absorbs rapid repeated clicks. Runs are never stopped, so overlapping runs
    /// each simply enable the collider.
    /// </summary>
    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.5f);    
        playercol.enabled = true;
    }

    /// <summary>
    /// After 4 s, moves the Panel ScrollRect from the top (1) toward the bottom in steps of 0.003
    /// every 0.1 s. That gives about 335 steps, or roughly 33 s of scrolling, and the last value
    /// set is about -0.002, just past the bottom.
    /// </summary>
    IEnumerator Time2()
    {
        yield return new WaitForSeconds(4.0f);
        float i = 1f;
        while (i > -0.003f)
        {
            // Panel and its ScrollRect are looked up again on every step. If Panel cannot be
            // found, this line throws inside the coroutine and the scroll stops there.
            GameObject.Find("Panel").GetComponent<ScrollRect>().verticalNormalizedPosition = i;
            yield return new WaitForSeconds(0.1f);
            i -= 0.003f;
        }
    }
}
