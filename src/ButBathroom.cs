/*
 * Sets up the bathroom scene on load. It stops the house ambience, enlarges the camera view and
 * moves two buttons on narrow screens, shows the localized room description and configures the
 * back button. The button receives a two-element array: the localized label and the scene name
 * Scane13.
 */
using UnityEngine;

public class ButBathroom : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AudioSource ambient=GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
		ambient.Stop();

		// Aspect ratios below 1.4, for example 4:3 = 1.33, get orthographic size 6.5, and both
		// buttons are anchored at 0.885 of the screen height.
		if((float)Screen.width/Screen.height<1.4f){
			GameObject.Find ("Main Camera").GetComponent<Camera>().orthographicSize=6.5f;
			RectTransform rt=GameObject.Find("MenuBut").GetComponent<RectTransform>();
			rt.anchorMin = new Vector2(0f,0.885f);
			RectTransform rt2=GameObject.Find("BagBut").GetComponent<RectTransform>();
			rt2.anchorMin = new Vector2(0.9f,0.885f);
		}

		// _param[0] stays null when Inventory.lang is not between 1 and 4.
		object[] _param = new object[2];
		if(Inventory.lang==1){
			_param[0]="Вернуться";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Перед вами ванная комната. Со старой стены обвалилась часть штукатурки, обнажив кирпичную кладку. Кажеться здесь пахнет гнилью — вы прикрываете нос в попытке больше не ощущать эту вонь.",SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang==2){
			_param[0]="Go back";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","It's a small bathroom. The wall is damaged, and you can see a facade. The smell is horrible in here. You cover your nose to avoid it.",SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang==3){
			_param[0]="Retourner en arrière";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","C'est une petite salle de bain. Le mur est endommagé, et tu peux voir la façade. L'odeur est horrible ici. Tu bouches ton nez pour éviter de sentir l'odeur.",SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang==4){
			_param[0]="Zurückgehen";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Hier Bad. Ein Teil der Putz hat die alte Mauer abgefallen, das Mauerwerk zu zeigen. Es riecht faul Sie decken die Nase in einem Versuch, nicht mehr den Gestank fühlen.",SendMessageOptions.DontRequireReceiver);
		}
		_param[1]="Scane13";
		// showBut4 gets the label and target scene together as one object array, since
		// BroadcastMessage passes a single argument.
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", _param, SendMessageOptions.DontRequireReceiver);

	}
}
