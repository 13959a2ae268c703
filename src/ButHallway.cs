/*
 * Sets up the second-floor hallway scene each time it starts and fills the shared control panel
 * with navigation buttons and narration. Start reads static flags owned by other classes
 * (Inventory, AtticStolbs, ShowJanitor, AtticHole, TextHallway) to decide which door and ladder
 * sprites show, which narration line is sent and which of the nine buttons appear. Text and
 * buttons reach the panel only through BroadcastMessage on the object named ContrlPanel, so the
 * panel's handlers must accept the payloads sent here. DingTime runs only when
 * AtticStolbs.DingDong is set, and it clears that flag so the doorbell event plays once.
 */
using UnityEngine;
using System.Collections;

public class ButHallway : MonoBehaviour {
	/// <summary>
	/// Scene objects looked up by name in Start; the scene must contain objects named Open202 and
	/// ladder, each with a SpriteRenderer.
	/// </summary>
	private GameObject OpenDoor, OpenAttic;
	private SpriteRenderer OpenDoorRen, OpenAtticRen;
	/// <summary>
	/// Static, so it outlives scene reloads; it decides whether the open-door sprite shows each
	/// time this scene starts.
	/// </summary>
	public static bool opendoorHallway;

	/// <summary>
	/// Order matters: the renderers must be cached before the flag checks that toggle them, and the
	/// label arrays must be filled per language before the showBut broadcasts send them.
	/// </summary>
	void Start () {
		OpenDoor = GameObject.Find ("Open202");
		OpenAttic = GameObject.Find ("ladder");
		OpenDoorRen = OpenDoor.GetComponent<SpriteRenderer> ();
		OpenAtticRen = OpenAttic.GetComponent<SpriteRenderer> ();
		GameObject.Find ("HouseAmbient").GetComponent<AudioSource> ().Play();
		// Any flashlight left on in an earlier scene is switched off on entry.
		if (Inventory.flashLightOn)
			Inventory.flashLightOn = false;
		// Multiplying by 1.0f forces float division; with integers both 1024/768 and 1920/1080
		// give 1, which is below 1.4. With floats, 4:3 gives 1.33 and takes this branch, 16:9
		// gives 1.78 and does not.
		if(Screen.width*1.0f/Screen.height<1.4f){
			// A larger orthographic size shows more of the scene vertically; only anchorMin of the
			// two buttons is changed, so their anchorMax stays as set in the scene.
			GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize=6.5f;
			RectTransform menuRect = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			menuRect.anchorMin = new Vector2(0.00f, 0.885f);
			RectTransform bagRect = GameObject.Find("BagBut").GetComponent<RectTransform>();
			bagRect.anchorMin = new Vector2(0.9f, 0.885f);
		


		}
		// Started by string name, so renaming DingTime silently stops the doorbell.
		if(AtticStolbs.DingDong)
			StartCoroutine ("DingTime");
		// Together these two checks make the open-door sprite match opendoorHallway exactly.
		if (opendoorHallway) {
			OpenDoorRen.enabled = true;
		}
		if (!opendoorHallway) {
			OpenDoorRen.enabled = false;
		}
		// The ladder sprite is only ever enabled here, never hidden, so its default state comes
		// from the scene.
		if (ShowJanitor.levertriger) {
			OpenAtticRen.enabled = true;
		}
		// Each array is one button payload: index 0 is the label, index 1 a name string sent
		// alongside it. For an Inventory.lang value outside 1 to 4 every label stays null.
		object[] text1 = new object[2];
		object[] text2 = new object[2];
		object[] text3 = new object[2];
		object[] text4 = new object[2];
		object[] text5 = new object[2];
		object[] text6 = new object[2];
		object[] text7 = new object[2];
		object[] text8 = new object[2];
		object[] text9 = new object[2];
		if (Inventory.lang == 1) {
			text1 [0] = "Зайти в 201";
			text2 [0] = "Ванная комната";
			text3 [0] = "Зайти в 202";
			text4 [0] = "Столовая";
			text5 [0] = "Зайти в 203";
			text6 [0] = "Кладовка";
			text7 [0] = "Чердак";
			text8 [0] = "Спуститься";
			text9 [0] = "Кабинет Вудса";
			// hallwayText 0 gives the first-visit line, 3 the return-visit lines; any other value
			// sends no narration from Start.
			if (TextHallway.hallwayText == 0) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы входите в темный, узкий коридор. Стены давят на вас и источают холод. Куда делся мужчина — загадка. Следует быть осторожней.", SendMessageOptions.DontRequireReceiver);
			}
			if (TextHallway.hallwayText == 3) {
				// Sent unless both AtticHole.gone and AtticStolbs.WormDead are true.
				if (!AtticHole.gone || !AtticStolbs.WormDead) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы стоите в коридоре второго этажа. Стены будто бы смотрят на вас с укором и принуждают к действию.", SendMessageOptions.DontRequireReceiver);
				}
			}
			if (TextHallway.hallwayText == 3) {
				// Sent when either AtticHole.gone or AtticStolbs.WormDead is true.
				if (AtticHole.gone || AtticStolbs.WormDead) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы трясущимися руками хватаетесь за перекладины лестницы. В конце коридора вы видите очертание тела без головы, оно бьется в дверь остатками шеи.", SendMessageOptions.DontRequireReceiver);
				}
			}
		}

		if (Inventory.lang == 2) {
				text1 [0] = "Enter room 201";
				text2 [0] = "Bathroom";
				text3 [0] = "Enter room 202";
				text4 [0] = "Dining room";
				text5 [0] = "Enter room 203";
				text6 [0] = "Janitor’s room";
				text7 [0] = "Attic";
				text8 [0] = "Go downstairs";
				text9 [0] = "Mr Wood's Office";
			if (TextHallway.hallwayText == 0) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You enter a thin cold corridor. The \"thing\" is gone. The view looks kinda odd.", SendMessageOptions.DontRequireReceiver);
			}
			if (TextHallway.hallwayText == 3) {
				if (!AtticHole.gone || !AtticStolbs.WormDead) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A quiet corridor. You hear a mouse squeak. You have to move on.", SendMessageOptions.DontRequireReceiver);
				}
			}
			if (TextHallway.hallwayText == 3) {
				if (AtticHole.gone || AtticStolbs.WormDead) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You go down the ladder with shaking hands. You see a headless body at the end of the corridor. Looks like it hasn't noticed you yet.", SendMessageOptions.DontRequireReceiver);
				}
			}
		}

		if (Inventory.lang == 3) {
			text1 [0] = "Chambre 201";
			text2 [0] = "Salle de bain";
			text3 [0] = "Chambre 202";
			text4 [0] = "Salle à manger";
			text5 [0] = "Chambre 203";
			text6 [0] = "Chambre du concierge";
			text7 [0] = "Grenier";
			text8 [0] = "Redescendre";
			text9 [0] = "Bureau de M.Woods";
			if (TextHallway.hallwayText == 0) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu entres dans un étroit couloir. La \"chose\" est partie. La perspective a l'air assez bizarre.", SendMessageOptions.DontRequireReceiver);
			}
			if (TextHallway.hallwayText == 3) {
				if (!AtticHole.gone || !AtticStolbs.WormDead) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Un couloir silencieux. Tu entends une souris couiner. Tu dois avancer.", SendMessageOptions.DontRequireReceiver);
				}
			}
			if (TextHallway.hallwayText == 3) {
				if (AtticHole.gone || AtticStolbs.WormDead) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu descends l'échelle avec les mains tremblantes. Tu vois un corps sans tête au bout du couloir. On dirait que lui ne t'a pas encore remarqué.", SendMessageOptions.DontRequireReceiver);
				}
			}
		}

		if (Inventory.lang == 4) {
			text1 [0] = "Kommen in 201";
			text2 [0] = "Badezimmer";
			text3 [0] = "Kommen in 202";
			text4 [0] = "Esszimmer";
			text5 [0] = "Kommen in 203";
			text6 [0] = "Abstellraum";
			text7 [0] = "Dachboden";
			text8 [0] = "Absteigen";
			text9 [0] = "Woods Cabinet";
			if (TextHallway.hallwayText == 0) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie betreten einen dunklen, schmalen Flur. Walls pressen zusammen und strahlt Kälte. Was ist mit dem Mann passiert ist — ein Geheimnis. Sie sollten vorsichtig sein.", SendMessageOptions.DontRequireReceiver);
			}
			if (TextHallway.hallwayText == 3) {
				if (!AtticHole.gone || !AtticStolbs.WormDead) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie sind auf dem Flur des zweiten Stockwerks stehen. Wände schauen dich vorwurfs und sind gezwungen, Maßnahmen zu ergreifen.", SendMessageOptions.DontRequireReceiver);
				}
			}
			if (TextHallway.hallwayText == 3) {
				if (AtticHole.gone || AtticStolbs.WormDead) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Mit zitternden Händen greifen Sie auf die Leiter. Am Ende des Korridors können Sie die Umrisse eines Körpers ohne Kopf zu sehen, es schlägt an die Tür Hals-Reste.", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		// Button 7 is shown only once ShowJanitor.levertriger is set, matching the ladder sprite
		// above.
		if (ShowJanitor.levertriger) {
			text7 [1] = "Scane20";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut7", text7, SendMessageOptions.DontRequireReceiver);
		}
		// Button 9 depends on AtticHole.gone; buttons 1 to 6 and 8 below are sent on every start.
		if (AtticHole.gone) {
					text9 [1] = "Scane21";
					GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut9", text9, SendMessageOptions.DontRequireReceiver);
				}
				text1 [1] = "Scane15";
				text2 [1] = "Scane14";
				text3 [1] = "Scane17";
				text4 [1] = "Scane16";
				text5 [1] = "Scane19";
				text6 [1] = "Scane18";
				text8 [1] = "Scane12";
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut1", text1, SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut2", text2, SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut3", text3, SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", text4, SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut5", text5, SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut6", text6, SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut8", text8, SendMessageOptions.DontRequireReceiver);



	}

	/// <summary>
	/// Waits 3.5 s so the doorbell line arrives after the narration Start has already sent.
	/// </summary>
	IEnumerator DingTime(){
		yield return new WaitForSeconds(3.5f);
		// Looked up at play time, so a DingSound object with an AudioSource must exist by then.
		AudioSource audio = GameObject.Find ("DingSound").GetComponent<AudioSource> ();
		audio.Play ();
		// Cleared before the text is shown so the next Start of this scene does not schedule the
		// bell again.
		AtticStolbs.DingDong = false;
		if (Inventory.lang == 1) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Что это? Дверной звонок! Ваше сердце ликует в ожидании спасения, но разум ожидает от этого места только худшего.", SendMessageOptions.DontRequireReceiver); 
		}
		if (Inventory.lang == 2) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "What? A doorbell? Maybe it calls for help! Maybe you should go check it?", SendMessageOptions.DontRequireReceiver); 
		}
		if (Inventory.lang == 3) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Quoi? Une sonnette ? Peut-être que c'est de l'aide ! Peut-être que tu devrais aller vérifier?", SendMessageOptions.DontRequireReceiver); 
		}
		if (Inventory.lang == 4) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Was ist das? Türklingel! Ihr Herz jubelt in Erwartung des Heils, aber der Vernunft, von diesem Ort nur noch schlimmer zu erwarten.", SendMessageOptions.DontRequireReceiver); 
		}


	}

}
