/*
 * Prepares the dining-room scene on load: it stops the "HouseAmbient" audio, and on narrower
 * screens it enlarges the view and moves the "MenuBut" and "BagBut" anchors. It then sends
 * "ContrlPanel" a room description in the current language and a request to show a back button.
 * The description depends on whether the corpse has already fallen (ManFall.manfall).
 */
using UnityEngine;

public class ButDinner : MonoBehaviour {

	void  Start (){
		AudioSource ambient=GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
		ambient.Stop();
		// The float cast keeps the ratio fractional; with integers, 1024/768 would give 1. A 4:3
		// screen (1.333) takes this branch and a 16:9 one (1.778) does not.
		if((float)Screen.width/Screen.height<1.4f){
			GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize=6.5f;
			RectTransform MenuRect=GameObject.Find("MenuBut").GetComponent<RectTransform>();
			MenuRect.anchorMin=new Vector2(0.0f, 0.885f);
			RectTransform BagRect=GameObject.Find("BagBut").GetComponent<RectTransform>();
			BagRect.anchorMin=new Vector2(0.9f, 0.885f);
		}
		// Index 0 carries the button label and index 1 the target scene, packed into one object
		// because BroadcastMessage passes a single argument. A lang outside 1–4 leaves the label
		// null and sends no description.
		object[] sceneArray=new object[2];
		if(Inventory.lang==1){
			sceneArray[0]="Вернуться";
			if(!ManFall.manfall) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Это обычная обеденная комната, кажется с потолка что-то капает", SendMessageOptions.RequireReceiver);
			else GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Труп источает зловонный запах, в комнате царит гнетущая атмосфера.", SendMessageOptions.RequireReceiver);
		}
		if(Inventory.lang==2){
			sceneArray[0]="Go back";
			if(!ManFall.manfall) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Just an ordinary dining room. The table is empty. Something is dripping from the ceiling.", SendMessageOptions.RequireReceiver);
			else GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The rotten smell starts to spread. You don't wanna be here.", SendMessageOptions.RequireReceiver);
		}
		if(Inventory.lang==3){
			sceneArray[0]="Retourner en arrière";
			if(!ManFall.manfall) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "C'est juste une salle de manger ordinaire. La table est vide. Quelque chose coule du plafond.", SendMessageOptions.RequireReceiver);
			else GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "L'odeur de pourri commence à se répandre, tu ne veux pas t'éterniser ici.", SendMessageOptions.RequireReceiver);
		}
		if(Inventory.lang==4){
			sceneArray[0]="Zurückgehen";
			if(!ManFall.manfall) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Dies ist ein gemeinsames Esszimmer. Aber mit einer Decke, die tropft.", SendMessageOptions.RequireReceiver);
			else GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Corpse strahlt Gestank. Im Zimmer ist eine bedrückende Atmosphäre.", SendMessageOptions.RequireReceiver);
		}
		sceneArray[1]="Scane13";
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", sceneArray, SendMessageOptions.RequireReceiver);
	}

}
