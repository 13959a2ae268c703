/*
 * Stops the house ambience and, on screens narrower than 1.4:1, enlarges the camera view and moves
 * the menu and bag buttons. It then sends the control panel a localized room description, plus a
 * two-element array holding a back-button label and a name to show with it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButPicture : MonoBehaviour {
	
	void Start ()
	{
		AudioSource audiostop = GameObject.Find ("HouseAmbient").GetComponent<AudioSource>();
		audiostop.Stop ();
		// The float cast matters because integer division would give 1 for a 1024x768 screen. A
		// 4:3 screen gives 1.333 and takes this branch, so the orthographic size rises to 6.5 to
		// show more of the scene vertically, and the lower anchors of the two buttons move up to
		// 0.885 of the height.
		if ((float)Screen.width/Screen.height < 1.4f)
		{
			GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize = 6.5f;
			RectTransform menu = GameObject.Find ("MenuBut").GetComponent<RectTransform>();
			menu.anchorMin = new Vector2 (0f, 0.885f);
			RectTransform bag = GameObject.Find ("BagBut").GetComponent<RectTransform>();
			bag.anchorMin = new Vector2 (0.9f, 0.885f);
		}
		// Element 0 is the button label and element 1 is the name "Scane13". If Inventory.lang is
		// not 1 to 4, element 0 stays null and no description is sent.
		object[] arrayBut4 = new object[2];
		if (Inventory.lang == 1)
		{
			arrayBut4[0] = "Вернуться";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы заходите в просторную комнату, на стене вы замечаете ужасающий портрет. Из под кровати кажется виден свет. Вас не покидает чувство, что за вами следят.", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 2)
		{
			arrayBut4[0] = "Go back";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A spacy room. You notice a terrifying picture on the wall. Something is flickering under the bed. You can't shake off the feeling of being watched.", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 3)
		{
			arrayBut4[0] = "Retourner en arrière";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Une grande chambre. Tu remarques une terrifiante photo sur le mur. Quelque chose est en train de trembler sous le lit. Tu n'arrives pas à te détacher du sentiment que quelqu'un t'observe.", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 4)
		{
			arrayBut4[0] = "Zurückgehen";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie treten in einen großen Raum und sehen an der Wand eine erschreckende Porträt. Denken, dass Sie das Licht unter dem Bett zu sehen. Sie haben das Gefühl, dass Sie befolgt werden.", SendMessageOptions.DontRequireReceiver);
		}
		arrayBut4[1] = "Scane13";
		// DontRequireReceiver stops the broadcast from reporting an error when no child of
		// ContrlPanel has a showBut4 method.
		GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4",arrayBut4, SendMessageOptions.DontRequireReceiver);
	}
}
