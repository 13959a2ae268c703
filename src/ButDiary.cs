/*
 * Runs the diary screen. Start caches the three diary buttons and four reel buttons, enlarges the
 * camera view on narrow screens and picks a Russian or English back-button sprite. It then shows
 * the diary buttons whose static flags are set. Diary1Met–Diary3Met share one panel instance made
 * from DiaryObjPref. Tapping a closed entry creates the panel if none is open, or reuses it, and
 * writes that entry's localized text; tapping the open entry destroys the panel and restores the
 * reel buttons up to Inventory.bobinaKol. ExitBut plays a sound, broadcasts Black and, half a
 * second later, loads the scene whose build index is Inventory.levelnumber.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButDiary : MonoBehaviour
{
	/// <summary>
	/// Static, so it outlives scene loads. This class only reads it indirectly: Exit sets it false
	/// just before loading the level.
	/// </summary>
	public static bool openDiary;

	/// <summary>
	/// Static unlock flags that persist across scene loads. Start reads them each time this scene
	/// opens.
	/// </summary>
	public static bool diary1;
	public static bool diary2;
	public static bool diary3;

    Image diary1Img;
	Image diary2Img;
	Image diary3Img;

	Image Bobina1Img;
	Image Bobina2Img;
	Image Bobina3Img;
	Image Bobina4Img;

    /// <summary>
    /// Per-screen state for which entry is open. At most one is true, and DiaryObj holds a live
    /// panel exactly while one of them is.
    /// </summary>
    bool diary1show = false;
	bool diary2show = false;
	bool diary3show = false;

    /// <summary>
    /// The single open panel instance; it is reused when switching between entries and destroyed on
    /// close.
    /// </summary>
    GameObject DiaryObj;

    /// <summary>
    /// Public so Unity can assign the prefab in the Inspector; the handlers instantiate it under
    /// Canvas.
    /// </summary>
    public GameObject DiaryObjPref;

	void Start () 
	{
	diary1Img = GameObject.Find("Diary1But").GetComponent<Image>();
    diary2Img = GameObject.Find("Diary2But").GetComponent<Image>();
    diary3Img = GameObject.Find("Diary3But").GetComponent<Image>();
    // These are the same reel button objects BobinaDiary enables; this class hides them while a
    // diary page is open.
    Bobina1Img = GameObject.Find("Bobina1But").GetComponent<Image>();
    Bobina2Img = GameObject.Find("Bobina2But").GetComponent<Image>();
    Bobina3Img = GameObject.Find("Bobina3But").GetComponent<Image>();
	Bobina4Img = GameObject.Find("Bobina4But").GetComponent<Image>();

    // On 4:3 screens the width-to-height ratio is 1.333, which takes this branch. An orthographic
    // size is half the view height in world units, so 6.5 shows 13 units vertically.
    if (((float)Screen.width / Screen.height) < 1.4f) 
	{
		GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize = 6.5f;
	}
 		// Resources.Load reads from a Resources folder and yields null if the name is absent. Only
 		// lang 1 gets backRus; any other value gets backEng.
 		if (Inventory.lang == 1) 
		{
		 Image backImg = GameObject.Find("BackBut").GetComponent<Image>();
		 backImg.sprite = Resources.Load<Sprite> ("backRus");
		} 
		else 
		{
		 Image backImg = GameObject.Find("BackBut").GetComponent<Image>();
		 backImg.sprite = Resources.Load<Sprite> ("backEng");
		}
		// The buttons are only enabled here, so entries whose flags are false keep their scene
		// state.
		if (diary1) 
		{
		 diary1Img.enabled = true;
		}
		if (diary2) 
		{
		 diary2Img.enabled = true;
		}
		if (diary3) 
		{
		 diary3Img.enabled = true;
		}
	}

	 /// <summary>
	 /// Run by name from ExitBut. The half-second wait leaves time for the back sound and the Black
	 /// broadcast before LoadScene replaces the scene.
	 /// </summary>
	 IEnumerator Exit()
	{
	 yield return new WaitForSeconds (0.5f);
	 openDiary = false;
     // The int overload loads by build index, so levelnumber must be a valid index in the build
     // settings.
     SceneManager.LoadScene(Inventory.levelnumber);
	}

	 /// <summary>
	 /// Toggles entry 1. When no entry is open it instantiates the panel. When entry 2 or 3 is open
	 /// it reuses that panel and only replaces the text. When entry 1 itself is open it destroys
	 /// the panel.
	 /// </summary>
	 public void Diary1Met()
	 {
		 if (!diary1show) 
		 {
            // Creating the panel only when no other entry is open keeps a single instance;
            // switching from entry 3 to entry 1 keeps the same DiaryObj.
            if (!diary2show && !diary3show)
            {
                DiaryObj = GameObject.Instantiate(DiaryObjPref);
                // Passing false to SetParent keeps the prefab's local layout values instead of
                // preserving its world position under the Canvas.
                DiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
            }
            // The other flags are cleared so that only entry 1 is marked open, which the closing
            // branches rely on.
            diary2show = false;
		    diary3show = false;
		    diary1show = true;
		    // The reel buttons are hidden while a page is shown, and restored only when a page is
		    // closed.
		    Bobina1Img.enabled = false;
			Bobina2Img.enabled = false;
			Bobina3Img.enabled = false;
			Bobina4Img.enabled = false;
		    // diaryText is looked up after the panel exists, so the find reaches the new or reused
		    // instance. Lang 1 through 4 are Russian, English, French and German; any other value
		    // leaves the prefab's text.
		    if (Inventory.lang == 1) 
		    {
                GameObject.Find("diaryText").GetComponent<Text>().text = "3 Октября 1955\nВот и прошла первая неделя с того дня, как меня приняли на работу. Гостиница находится в лесу, далеко от города и меня это устраивает. Мистер Вудс очень любезен. Он разрешает мне не снимать шляпы в доме и не задает лишних вопросов. Стронно, что он не выгнал меня с собеседования после того, как я первым делом заявил, что я по определенным причинам не намерян снимать шляпу в доме. Его не интересовало мое прошлое. Он поверил в меня. Побольше бы таких людей. В качестве личной комнаты мне предоставили кладовку, вполне себе уютное помещение. Гостиница Вудс расчитана на маленькое количество посетителей, так что жаловаться не приходится. Теперь я в безопасности. Здесь они не смогут меня найти...";
            }
		    if (Inventory.lang == 2) 
		    {
                GameObject.Find("diaryText").GetComponent<Text>().text = "October 3rd, 1955\nA week has passed since Mr. Woods hired me as a janitor. Woods Inn is located in the forest, far away from the city, and this is just perfect. Mr. Woods is a great lad, he allows me to keep my hat on at home, and doesn't ask many questions. It's weird that he hired me, especially after i insisted to keep my hat on, even inside. He didn't ask much about my past. He believed in me. Wish there were more people like him. I got a janitor's closet as my private room, it's pretty cozy. Woods Inn can't fit many visitors so there's no reason for me to complain. Finally, I'm safe. They won't find me here...";
            }
		    if (Inventory.lang == 3) 
		    {
                GameObject.Find("diaryText").GetComponent<Text>().text = "3 Octobre 1955\nUne semaine est passée depuis que M.Woods m'a engagé comme concierge. L'hotel Woods est situé dans la forêt, loin de la ville, et c'est juste parfait. M. Woods est un bon patron, il m'autorise à garder mon chapeau à l'intérieur, et ne pose pas beaucoup de questions. C'est bizarre qu'il m'ait engagé surtout après que j'ai insisté pour garder mon chapeau sur ma tête, même à l'intérieur. Il n'a pas posé beaucoup de questions sur mon passé. Il croit en moi. J'aurais souhaité qu'il y'ait plus de personnes comme lui. J'ai des placards dans ma propre chambre, c'est plutôt confortable. L'hotêl Woods ne peut pas accueilir beaucoup de visiteurs donc je n'ai pas à me plaindre. Finalement, je suis en sécurité. Ils ne me trouveront pas ici...";
            }
		    if (Inventory.lang == 4) 
		    {
                GameObject.Find("diaryText").GetComponent<Text>().text = "3. Oktober 1955\nEine Woche verging, ich angestellt wurde. Das Hotel liegt im Wald, weit weg von der Stadt und es gefällt mir. Mr. Woods ist sehr freundlich. Es erlaubt mir, den Hut nicht in dem Haus zu entfernen, und fragt nicht zu viele Fragen. Es ist seltsam, dass er mich nicht mit Interview gejagt hat, wenn lehnte ich seinen Hut im Haus auszuziehen. Er war in meiner Vergangenheit nicht interessiert. Er glaubte an mich. Mehr zu solchen Menschen. Als privates Zimmer war ich Abstellraum gegeben, ein recht gemütliches Zimmer. Woods Hotel ist für eine kleine Anzahl von Besuchern ausgelegt, so beschweren sich nicht. Jetzt bin ich sicher. Hier können sie mich nicht finden...";
            }
		 }
		 else if(diary1show)
         {
            // Destroy is deferred until the end of the frame, so clearing the flags after it
            // behaves the same as clearing them before.
            Destroy(DiaryObj);
            diary2show = false;
		    diary1show = false;
		    diary3show = false;
		 // Same count rule as BobinaDiary.Start: bobinaKol 3 restores buttons 1–3 and leaves
		 // button 4 hidden.
		 if (Inventory.bobinaKol > 0) 
		 {
			Bobina1Img.enabled = true;
		 }
		 if (Inventory.bobinaKol > 1) 
		 {
			Bobina2Img.enabled = true;
		 }
		 if (Inventory.bobinaKol > 2) 
		 {
			Bobina3Img.enabled = true;
		 }
		 if (Inventory.bobinaKol > 3) 
		 {
			Bobina4Img.enabled = true;
		 }
		 }
		 
	 }

	 /// <summary>
	 /// Same toggle as Diary1Met for entry 2: it reuses a panel opened by entry 1 or 3, or closes
	 /// it if entry 2 is open.
	 /// </summary>
	 public void Diary2Met()
	 {
		 if (!diary2show) 
		 {
		 // A new panel is made only when neither entry 1 nor entry 3 is open.
		 if (!diary1show && !diary3show)
            {
                DiaryObj = GameObject.Instantiate(DiaryObjPref);
                DiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
            }
            diary1show = false;
		 	diary3show = false;
            diary2show = true;
			Bobina1Img.enabled = false;
			Bobina2Img.enabled = false;
			Bobina3Img.enabled = false;
			Bobina4Img.enabled = false;
		 // The text goes into whichever panel is live, so switching entries just overwrites its
		 // contents.
		 if (Inventory.lang == 1) 
		 {
                GameObject.Find("diaryText").GetComponent<Text>().text = "5 мая 1957\nСегодня счастливый день. День рождения маленькой Роззи. Мисс Вудс дала жизнь своему первенцу. Роды проходили долго, три дня я носился по лестнице с тазом с горячей водой. Мистер Вудс не пожелал ехать в город и приказал развернуть в его офисе родильную палату. Роды он принимал сам, что странно, ведь насколько я знаю он не имеет медицинского образования. В ночь с 4ого на 5ое мисс Вудс разродилась. Ночью была гроза, электричество вырубилось. Мы принимали роды при свечах. Наверное от шока мне показалось что глаза новорожденной были алыми и не имели зрачков, а те адские крики, что малышка издавала, были просто грозой за окном. Сразу после появления малышки на свет, Мистер Вудс схватил ее и выгнал меня из комнаты. Я зашел в свою кладовку и упал на кровать без сил. Мне снился жуткий сон.";
            }
		 if (Inventory.lang == 2) 
		 {
                GameObject.Find("diaryText").GetComponent<Text>().text = "May 5th, 1957\nToday is a big day. The birthday of little Rosie. Mrs. Woods gave birth to her first child. Labour lasted for days. I was running up and down the stairs holding a bowl of hot water for two days. Mr. Woods decided to hanlde the delivery all by himself. Thats strange, because he doeson't have a medical degree. It's finally happened at his office this night. There was a horrible storm outside, so the lights went out. Probably because of shock I thought that the eyes of the newborn were solid red, and had no pupils. I hope the demonic scream that I heard that night was just my imagination. After the baby was born, Mr.Woods grabed her and threw me out of his office. I went to my room. That night I had a horrible dream.";
            }
		 if (Inventory.lang == 3) 
		 {
                GameObject.Find("diaryText").GetComponent<Text>().text = "5 mai 1957\nAujourd'hui est un grand jour. La naissance de la petite Rossie. Madame Woods a donné naissance à son premier enfant. Le travail a duré plusieurs jours. J'ai fait des aller-retour dans les escaliers avec un bol d'eau chaude pendant deux jours. M. Woods a décidé de la faire accoucher par lui-même. C'est étrange, parce qu'il n'a aucun diplôme de médecin. C'est finalement arrivé dans son bureau cette nuit là. Il y'avait une terrible tempête dehors, ce qui a fait sauter la lumière. Probablement à cause du choc j'ai eu l'impression que les yeux du nouveau né étaient d'un rouge profond et sans paupières. J'espère que le cri démoniaque que j'ai entendu cette nuit n'était qu'un effet de mon imagination. Après la naissance du bébé, M.Woods l'a prise dans ses bras et m'a jeté hors de son bureau. Je suis allé dans ma chambre. J'ai fait un horrible cauchemar cette nuit là.";
            }
		 if (Inventory.lang == 4) 
		 {
                GameObject.Find("diaryText").GetComponent<Text>().text = "5. Mai 1957\nHeute ist ein glücklicher Tag. Geburtstag wenig Rozz. Fräulein Woods gebar ihren ersten Sohn. Die Geburt dauerte eine lange Zeit. Ich bin drei Tage bei einem Becken mit heißem Wasser auf der Treppe laufen. Herr Woods beschlossen, nicht in die Stadt zu gehen und erzählt aus seinem Büro Kreißsaal zu tun. Geburt nahm er für sich, was seltsam ist — soweit ich weiß, er keine medizinische Ausbildung hat. In der Nacht von 4 bis 5 Fräulein Woods gebar. In der Nacht gab es ein Gewitter, der Elektrizität wurde abgeschaltet. Wir haben Geburt bei Kerzenlicht genommen. Von Schock für mich, dass ein Neugeborenes Augen waren scharlachrot, und hatte keine Schüler, und Höllschrei Baby war nur ein Sturm draußen. Unmittelbar nachdem das Baby geboren ist, Mr. Woods packte sie und warf mich aus dem Zimmer. Ich ging in meinem Abstellraum und fiel erschöpft ins Bett. Ich hatte einen schrecklichen Traum.";
            }
		 } 
		 else if(diary2show)
		 {
		 	// Here the flags are cleared before Destroy. Destroy takes effect at the end of the
		 	// frame, so the order has no visible effect.
		 	diary2show = false;
		 	diary1show = false;
		 	diary3show = false;
			Destroy(DiaryObj);
		 // Restores only as many reel buttons as bobinaKol counts, up to four.
		 if (Inventory.bobinaKol > 0) 
		 {
			Bobina1Img.enabled = true;
		 }
		 if (Inventory.bobinaKol > 1) 
		 {
			Bobina2Img.enabled = true;
		 }
		 if (Inventory.bobinaKol > 2) 
		 {
			Bobina3Img.enabled = true;
		 }
		 if (Inventory.bobinaKol > 3) 
		 {
			Bobina4Img.enabled = true;
		 }
		 }
	 }

	 /// <summary>
	 /// Same toggle as the other two handlers, for entry 3.
	 /// </summary>
	 public void Diary3Met()
	 {
		 if (!diary3show) 
		 {
		 	// A new panel is made only when neither entry 1 nor entry 2 is open.
		 	if (!diary1show && !diary2show)
            	{
                	DiaryObj = GameObject.Instantiate(DiaryObjPref);
                	DiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
            	}
            diary1show = false;
		 	diary2show = false;
		 	diary3show = true;
			Bobina1Img.enabled = false;
			Bobina2Img.enabled = false;
			Bobina3Img.enabled = false;
			Bobina4Img.enabled = false;
		 // The texts contain escaped quotes (\") so a quoted phrase can sit inside the string.
		 if (Inventory.lang == 1) 
		 {
                GameObject.Find("diaryText").GetComponent<Text>().text = "4 сентября 1958\nНе прошло и года, а Миссис Вудс опять беременна. Мистер Вудс стал нервным. Наверное все дело в новом постояльце - высокий, светловолосый мужчина, родом откуда-то с Юга. Звать - Норман. Приехал к нам два месяца назад, поселился в 201. Мне он нравился, всегда оставлял мне доллар за уборку в его комнате. Он вроде как исследовал паранормальные явления, вот его и занесло к нам в гостиницу. Про наш лес ходит дурная слава, особенно после того случая с религиозной мамашей. До сих пор в ушах стоит плач ее младенца. Дело в том, что Норман крепко сдружился с Мисс Вудс, они часто гуляли вместе в лесу. Запирались в комнате Нормана и слушали музыку. У него был переносной проигрыватель, иногда он давал мне послушать Фрэнка Синатру. Вчера вечером я застал его выходящим из кабинета Мистера Вудса, он был бледный как камень, его била дрожь. Я хотел было с ним заговорить, но он только выдавил из себя \"Убирайся, спасай свою душу!\" и умчался через главный вход, даже дверь не закрыл. Сегодня Мистер Вудс сказал чтобы я убрал его вещи из 201 комнаты, но я уговорил его оставить их до тех времен, пока не появится новый постоялец и он согласился. Я очень надеюсь что Норман вернется. Когда выпадает свободная минута, слушаю его проигрыватель, мне кажется он сломался, издает странные звуки.";
            }
		 if (Inventory.lang == 2) 
		 {
                GameObject.Find("diaryText").GetComponent<Text>().text = "September 4th, 1958\nMrs. Woods is pregnant again. Mr. Woods is being anxious. It must be because of the new visitor - a tall, bright man from the south, called Norman. He's arrived two months ago. I like him. He leaves a dollar for me every time I clean his room. He is searching for paranormal activities here, our hotel is kinda known for it. Norman became a good friend of Mrs.Mary Woods. They walk in the woods together, and lock themselves in room 201, listening to Norman's tapes. He owns a portable recorder. He allows me to listen to Frank Sinatra sometimes. Yesterday evening I met him in the corridor, he was walking out of Mr. Woods office. I saw fear in his eyes, and he was shaking like a rabbit. I tried to talk to him, but he whispered \"Get away from here, save your soul!\" and rushed through the main entrance into the night. Today Mr. Woods told me to throw away all of his stuff from room 201, but I persuaded him to wait until the next guest comes. I hope Norman comes back.";
            }
			if (Inventory.lang == 3) 
		 {
                GameObject.Find("diaryText").GetComponent<Text>().text = "4 septembre 1958\nMadame Woods est à nouveau enceinte. Monsieur Woods est inquiet. Ça doit être à cause du nouvel invité - un grand homme venant du sud. Appelé - Norman. Il est arrivé il y a de ça deux mois. Je l'aimais bien. Il a l'habitude de me laisser un euro à chaque fois que je range sa chambre. Il s'intéresse aux phénomènes paranormaux ici, notre hôtel est un peu connu pour cela. Norman est devenu un bon ami de Madame Woods. Ils avaient l'habitude de se balader ensemble dans les bois. Enfermé dans la chambre 201, j'écoute les cassettes de Norman. Il me laisse écouter Frank Sinatra parfois. Hier soir, je l'ai croisé dans le couloir, il sortait du bureau de Monsieur Woods. J'ai lu la peur dans ses yeux, il tremblait comme une feuille. J'ai essayé de lui parler mais il a murmuré \"Enfuis toi d'ici, sauve ton âme !\" et il s'est précipité vers l'entrée principale. Aujourd'hui Monsieur Woods m'a ordonné de me débarrasser de toutes les affaires de Norman se trouvant dans la 201, mais j'ai réussi à le convaincre d'attendre le prochain invité avant de faire ça. J'espère que Norman va revenir.";
            }
		 if (Inventory.lang == 4) 
		 {
                GameObject.Find("diaryText").GetComponent<Text>().text = "4. September 1958\nWeniger als ein Jahr als Mrs. Woods wieder schwanger wurde. Herr Woods wurde nervös. Vielleicht ist das Ganze in einem neuen Mieter — ein großer, blonder Mann, der ursprünglich aus irgendwo im Süden. Sein Name ist Norman. Er kam zu uns vor zwei Monaten, ließ sich in 201. Ich mochte ihn, mir immer einen Dollar verließ sein Zimmer für die Reinigung. Er erforschte die Sinnliches, so kam er zu unserem Hotel. Unsere Wälder hat einen schlechten Ruf nach der Veranstaltung mit religiösen Mutter. Bis jetzt höre ich den Schrei ihres Babys. Die Sache ist die Norman enge Freunde mit Fräulein Woods — sie gingen oft zusammen in den Wald, geschlossen in Norman Zimmer und hörten auf einem tragbaren Player zur Musik. Manchmal gab er mir zu Frank Sinatra zu hören. Ich sah ihn gestern Abend, das Büro von Herrn Woods verlassen. Er zitterte und war bleich wie ein Fels. Ich wollte mit ihm reden, aber er schaffte es nur ein \"Get out, deine Seele zu retten!\" und raste durch den Haupteingang , ohne die Tür zu schließen. Heute sagte Herr Woods, dass ich die Dinge aus Zimmer 201 gelöscht. Ich überredete Dinge so zu lassen, bis ein neuer Gast ist. Ich hoffe, dass Norman zurückkehren würde. Wenn ich einen freien Moment habe, ich höre auf den Spieler — es scheint, dass er gebrochen hat, seltsame Geräusche macht.";
            }
		 }  
		 else if(diary3show)
		 {
		 	diary2show = false;
		 	diary1show = false;
		 	diary3show = false;
			// Closing entry 3 releases the shared panel, so the next open of any entry
			// instantiates a fresh one.
			Destroy(DiaryObj);
		 // Reel buttons return by the same bobinaKol thresholds used on the other close paths.
		 if (Inventory.bobinaKol > 0) 
		 {
			Bobina1Img.enabled = true;
		 }
		 if (Inventory.bobinaKol > 1) 
		 {
			Bobina2Img.enabled = true;
		 }
		 if (Inventory.bobinaKol > 2) 
		 {
			Bobina3Img.enabled = true;
		 }
		 if (Inventory.bobinaKol > 3) 
		 {
			Bobina4Img.enabled = true;
		 }
		 }
	 }
	 /// <summary>
	 /// Looks up the back sound on each call rather than caching it in Start.
	 /// </summary>
	 public void ExitBut()
	 {
		 AudioSource sound = GameObject.Find("diary_back").GetComponent<AudioSource>();
		 sound.Play();
		 // BroadcastMessage calls Black on Fon and all its children. DontRequireReceiver avoids an
		 // error when no component defines it.
		 GameObject.Find("Fon").BroadcastMessage("Black", SendMessageOptions.DontRequireReceiver);
		 // Starts Exit by name, which delays the scene change by half a second.
		 StartCoroutine("Exit");
	 }
}
