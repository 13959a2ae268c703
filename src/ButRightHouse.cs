/*
 * Sets up a scene with a single way back. It clears WhiteIn.kill, then applies the same
 * narrow-screen camera and button adjustment as the other scene scripts. Finally it sends the
 * localized description and one button whose target is Scane8.
 */
using UnityEngine;

public class ButRightHouse : MonoBehaviour {

	void Start () {

		// Static fields keep their values across scene loads, so this flag is cleared on every
		// entry to the scene rather than carrying over a value set earlier.
		WhiteIn.kill = false;
		
		if ((float) Screen.width / Screen.height < 1.4f)
		{
			GameObject.Find ("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;	
			
			var rt = GameObject.Find ("MenuBut").GetComponent<RectTransform>();
			rt.anchorMin = new Vector2(0f, 0.885f);
			
			var rt2 = GameObject.Find ("BagBut").GetComponent<RectTransform>();
			rt2.anchorMin = new Vector2(0.9f, 0.885f);
		}

		// Only element 0 varies by language; element 1, the fixed target, is set after the
		// branches.
		object[]  but3MassageArray = new object[2];
		if(Inventory.lang == 1){
			but3MassageArray[0] = "Вернуться";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Взгляд падает на вход в подвальное помещение, надежно защищенное массивным замком. Над ним окно ничем не отличающееся от других. Кто - то начертал на стене приветствие. Всю эту картину освещает газовая лампа. Кто мог ее зажечь?", SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang == 2){
			but3MassageArray[0] = "Go back";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You see the basement entrance, which is secured with a massive lock. Someone wrote a greeting on the wall. The gas lamp is lit, you wonder by whom.", SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang == 3){
			but3MassageArray[0] = "Retourner en arrière";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu vois que l'entrée du sous-sol a été fermé avec un énorme cadenas. Quelqu'un a écrit des voeux sur un mur. La lampe a gaz est allumée, je me demande qui a fait ça?", SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang == 4){
			but3MassageArray[0] = "Zurückgehen";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Blick fällt auf den Eingang zum Keller, von einem massiven Schloss geschützt. Jemand schrieb an der Wand einen Gruß. Gaslampe leuchtet den Raum. Wer könnte es Licht?", SendMessageOptions.DontRequireReceiver);
		}
	    but3MassageArray[1] = "Scane8";
        // showBut3 is the only button broadcast here, so this scene offers exactly one choice.
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", but3MassageArray, SendMessageOptions.DontRequireReceiver);
	}
}
