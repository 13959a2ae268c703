/*
 * Sets up a scene that offers three ways to go. On start it enlarges the camera view and moves two
 * corner buttons on narrower screens. It then picks the scene description and three button labels
 * for the current Inventory.lang value. The description goes to ContrlPanel as a changeText
 * broadcast. Each button gets a two-element array that pairs its label with a scene string. All of
 * this runs once in Start and nothing runs per frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class ButOutHouse : MonoBehaviour {

	public GUISkin Woods_gui;

	void Start () {


		// The float cast makes this a real division: a 1024×768 screen gives 1.33 and takes this
		// branch, while 1920×1080 gives 1.78 and skips it. Without the cast, both would divide to
		// the integer 1 and both would pass.
		if ((float) Screen.width / Screen.height < 1.4f)
		{
		GameObject.Find ("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;	

		// Only anchorMin changes; anchorMax and the offsets keep their scene values, so only the
		// lower anchor of each button moves, up to 88.5% of the parent's height.
		var rt = GameObject.Find ("MenuBut").GetComponent<RectTransform>();
		rt.anchorMin = new Vector2(0f, 0.885f);
		
		var rt2 = GameObject.Find ("BagBut").GetComponent<RectTransform>();
		rt2.anchorMin = new Vector2(0.9f, 0.885f);
		}

		// BroadcastMessage passes each array as one argument, so a receiver gets the label in
		// element 0 and the scene string in element 1 together.
		object[]  but3MassageArray = new object[2];
		object[]  but4MassageArray = new object[2];
		object[]  but8MassageArray = new object[2];
		if(Inventory.lang == 1){
			but3MassageArray[0] = "Обойти дом слева";
			but4MassageArray[0] = "Обойти дом справа";
			but8MassageArray[0] = "Вернуться";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Тропа заканчивается мрачным особняком, окна и двери которого плотно заколочены. Складывается ощущение, что дом изолирован от этого мира. Вам показалось, что в одном из окон вы заметили движение… С правой стороны дома вы различаете слабое свечение.", SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang == 2){
			but3MassageArray[0] = "Go to the left";
			but4MassageArray[0] = "Go to the right";
			but8MassageArray[0] = "Go back";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The pass leads to an old mansion, with doors shut and windows boarded up. You thought that you saw movement in one of the windows. It seems like someone wanted to isolate this house from the world...", SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang == 3){
			but3MassageArray[0] = "Aller à gauche";
			but4MassageArray[0] = "Aller à droite";
			but8MassageArray[0] = "Retourner en arrière";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Le chemin mène à un vieux manoir, dont les portes et les fenêtres sont condamnées. Tu crois avoir vu quelque chose bouger à l'une des fenêtres. On dirait que quelqu'un a voulu isoler cette maison du reste du monde...", SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang == 4){
			but3MassageArray[0] = "Um das Haus links";
			but4MassageArray[0] = "Um das Haus rechts";
			but8MassageArray[0] = "Zurückgehen";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Der Weg endet ein düsteres Herrenhaus. Fenster und Türen sind mit Brettern dicht vernagelt. Man bekommt das Gefühl, dass das Haus von der Welt isoliert ist. In eines Fenster haben Sie die Bewegung bemerkt. Auf der rechten Seite des Hauses finden Sie ein schwaches Leuchten erkennen.", SendMessageOptions.DontRequireReceiver);
		}
	    // The targets do not depend on language, so they are filled in once after the language
	    // branches.
	    but3MassageArray[1] = "Scane10";
	    but4MassageArray[1] = "Scane9";
		but8MassageArray[1] = "Scane7";
        // DontRequireReceiver lets the broadcast go unanswered without an error if no object under
        // ContrlPanel defines the method.
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", but3MassageArray, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", but4MassageArray, SendMessageOptions.DontRequireReceiver);
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut8", but8MassageArray, SendMessageOptions.DontRequireReceiver);
	}
}
