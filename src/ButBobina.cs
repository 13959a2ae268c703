/*
 * Sets up the scene once on entry. It silences the "HouseAmbient" sound and adapts the camera and
 * two corner buttons to narrower screens. It then sends ContrlPanel a room description chosen by
 * Inventory.lang and by the static flags cartinaPush.cartdown, ShowDoll.dollaud and
 * Inventory.bobinaKol. Finally it broadcasts showBut4 with a button label and a scene name.
 * Because dollaud is static and set here, the doll sound and text play on a single visit; later
 * visits with cartdown set get the empty-room text.
 */
using UnityEngine;

public class ButBobina : MonoBehaviour {
		
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Start () {
		AudioSource ambient = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
		ambient.Stop();
		// The cast makes this a float division instead of an integer one. A 4:3 screen gives 1.33
		// and takes the branch; 16:9 gives 1.78 and keeps the scene defaults.
		float wh = (float) Screen.width/Screen.height;
		if (wh < 1.4f){
			// Raising the orthographic size to 6.5 shows more of the scene on these narrower
			// screens. MenuBut and BagBut then get their lower anchor at 88.5% of screen height,
			// one at the left edge and one at 90% across.
			GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
			RectTransform menu = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			menu.anchorMin = new Vector2(0f, 0.885f);
			RectTransform bag = GameObject.Find("BagBut").GetComponent<RectTransform>();
			bag.anchorMin = new Vector2(0.9f, 0.885f);
		}
		// Payload for showBut4: slot 0 holds the localized button label and slot 1 the scene name.
		// If Inventory.lang is not 1 to 4, slot 0 stays null and no description is sent.
		object[] txt = new object[2];
		if (Inventory.lang == 1){
			txt[0] = "Вернуться";
			// As in the other languages, the doll appears only once the painting is down.
			if (cartinaPush.cartdown && !ShowDoll.dollaud && Inventory.bobinaKol == 1){
				GameObject.Find("doll").GetComponent<AudioSource>().Play();
				// Setting the static flag keeps the doll from playing on later entries. With
				// cartdown still true, the next visit falls through to the empty-room text.
				ShowDoll.dollaud = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Зайдя в комнату, вы обнаруживаете ту самую куклу. Стало очень холодно. Даже запах в комнате резко ухудшился. Кажется, что кукла сверлит вас пронзительным взглядом.", SendMessageOptions.DontRequireReceiver);
			}else if (!cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы попадаете в небольшую комнату. Здесь холодно, но запах приятный. Пока, наверное самое приятное для вас место в доме. На стенах висят картины, посреди комнаты стоит кровать, чуть левее магнитофон.", SendMessageOptions.DontRequireReceiver);
			}else if (cartinaPush.cartdown){
				// Reached when the doll has already appeared or when Inventory.bobinaKol is not 1.
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Комната пуста. За окном размеренно идет дождь. Кровать манит вас. Но вы боитесь уснуть и не проснуться.", SendMessageOptions.DontRequireReceiver);
			}
		}
		if (Inventory.lang == 2){
			txt[0] = "Go back";
			if (!cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A small room. It's cold here, but smells good. Pictures on the walls. You see a recorder beside the bed. This room is quiet and calming.", SendMessageOptions.DontRequireReceiver);
			}else if (!ShowDoll.dollaud && Inventory.bobinaKol == 1){
				GameObject.Find("doll").GetComponent<AudioSource>().Play();
				ShowDoll.dollaud = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You see the damned doll on the bed. It's staring right at you. This is evil, who brought it here?! The air suddenly feels colder.", SendMessageOptions.DontRequireReceiver);
			}else if (cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The room is empty. Silent rain behind the window. You think taking a nap, but you're affraid it would be your last.", SendMessageOptions.DontRequireReceiver);
			}
		}
		if (Inventory.lang == 3){
			txt[0] = "Retourner en arrière";
			if (!cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une petite pièce, il fait froid ici mais ça sent bon. Des peintures sont sur le mur. Tu vois un magnétoscope derrière derrière le lit. La pièce est calme et silencieuse.", SendMessageOptions.DontRequireReceiver);
			}else if (!ShowDoll.dollaud && Inventory.bobinaKol == 1){
				GameObject.Find("doll").GetComponent<AudioSource>().Play();
				ShowDoll.dollaud = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu vois une effrayante poupée sur le lit. Elle te regardes fixement. C'est mauvais, qui l'a apporté ici ? L'air se refroidit subitement.", SendMessageOptions.DontRequireReceiver);
			}else if (cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La pièce est vide. Une pluie silencieuse tombe derrière la fenêtre. Tu penses à dormir, mais tu as trop peur de ne jamais te réveiller.", SendMessageOptions.DontRequireReceiver);
			}
		}
		if (Inventory.lang == 4){
			txt[0] = "Zurückgehen";
			if (!cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie befinden sich in einem kleinen Raum. Es ist kalt, aber angenehmen Geruch. Die wohl angenehmer Ort im Haus. An den Wänden hängen Bilder, Mitte des Raumes ist das Bett, leicht nach links - ein Tonbandgerät.", SendMessageOptions.DontRequireReceiver);
			}else if (!ShowDoll.dollaud && Inventory.bobinaKol == 1){
				GameObject.Find("doll").GetComponent<AudioSource>().Play();
				ShowDoll.dollaud = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Betreten des Raumes, werden Sie die gleiche Puppe finden. Es war sehr kalt. Auch Geruch in einem Raum verschlechtert. Es scheint, dass die Puppe seinen Blick in Sie bohren.", SendMessageOptions.DontRequireReceiver);
			}else if (cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das Zimmer ist leer. Draußen stetig der regen. Bed winkt Ihnen. Aber Sie haben Angst, schlafen zu gehen und nicht mehr aufwachen.", SendMessageOptions.DontRequireReceiver);
			}
		}
		txt[1] = "Scane13";
		// DontRequireReceiver lets the broadcast pass silently if nothing under ContrlPanel has a
		// showBut4 method.
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", txt, SendMessageOptions.DontRequireReceiver);
	}
}
