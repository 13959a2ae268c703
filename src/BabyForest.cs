/*
 * Runs once when the scene starts. It sets up the sound, the screen layout, the text and the
 * navigation buttons for the shed-on-a-hill scene. The crying sound plays unless
 * crestHit.soundCry2 is set, and screens narrower than 1.4:1 get a wider camera view with two
 * moved buttons. Unless the crest is held with no doll placed, it sends status text and two button
 * definitions, chosen by Inventory.lang, to "ContrlPanel". The flags it reads are static fields of
 * crestHit and Inventory. BroadcastMessage with DontRequireReceiver does not fail when no child
 * handles changeText, showBut3 or showBut4.
 */
using UnityEngine;

public class BabyForest : MonoBehaviour {

	void Start (){

		// The crying is heard only while soundCry2 is false. Once it is true, this scene stays
		// silent and a later branch reports that the crying has stopped.
		if (crestHit.soundCry2 == false) {
			AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource>();
					audio.volume = 1.0f;
					audio.Play ();

		}

		// The cast to float avoids integer division. For example, 1024x768 gives 1.33, which is
		// below 1.4, so a 4:3 screen gets orthographic size 6.5 and shows more of the scene. The
		// two buttons' lower anchors also move up to 0.885 of the screen height.
		if ((float) Screen.width / Screen.height < 1.4f) { 
			GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
			RectTransform rectTrans = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			rectTrans.anchorMin = new Vector2(0, 0.885f);
			RectTransform rectTrans2 = GameObject.Find("BagBut").GetComponent<RectTransform>();
			rectTrans2.anchorMin = new Vector2(0.9f, 0.885f);
		}




		// With the crest in the inventory and no doll placed, nothing else is set up. Every other
		// combination of the two flags reaches the else branch.
		if (crestHit.crestInventory == true && Inventory.putingDoll == false) {

		



		}
		
		
		
		else {
			// Each array is the single argument of one button message. Index 0 holds the label and
			// index 1 holds the scene name.
			object [] obj1 = new object[2];

			
			object [] obj2 = new object[2];

			// Only lang values 1 to 4 fill in labels and texts. Any other value leaves index 0 of
			// both arrays null, while index 1 is still set below.
			if (Inventory.lang == 1){
				obj1[0] = "К развилке";
				obj2[0] = "Зайти в сарай";
					// These three checks are independent, so more than one can send changeText.
					// For example, putingDoll true with crestInventory and scane2text both false
					// sends two texts in order.
					if (Inventory.putingDoll == true){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Кажется, девушка исчезла, но вы по-прежнему ощущаете ее присутствие.", SendMessageOptions.DontRequireReceiver);
				}
				if (crestHit.crestInventory == false && crestHit.scane2text == false) {
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","На пригорке вы видите дом, или лучше сказать — сарай. Он совсем не похож на жилое строение, но из него доносится детский плач.", SendMessageOptions.DontRequireReceiver);
				}
				if (crestHit.soundCry2 == true && Inventory.putingDoll == false) {
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Плач ребенка больше не доносится из сарая. Но вы по-прежнему ощущаете холодный взгляд из окна.", SendMessageOptions.DontRequireReceiver);
				}
			}
			if (Inventory.lang == 2){
				obj1[0] = "Back to glade";
				obj2[0] = "Into the shed";
				if (Inventory.putingDoll == true){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","It seems that woman disappeared, but you can still sense her presence.", SendMessageOptions.DontRequireReceiver);
				}
				if (crestHit.crestInventory == false && crestHit.scane2text == false) {
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You see a tiny wooden shed on a hill. It doesn’t look like anyone lives there, but you can clearly hear a crying baby.", SendMessageOptions.DontRequireReceiver);
				}
				if (crestHit.soundCry2 == true && Inventory.putingDoll == false) {
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","The crying has stopped, but you feel like someone is staring at your back.", SendMessageOptions.DontRequireReceiver);
				}
			}
			if (Inventory.lang == 3){
				obj1[0] = "Revenir dans la forêt";
				obj2[0] = "Aller dans la remise";
				if (Inventory.putingDoll == true){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Il semblerait que cette femme ait disparu, mais tu peux toujours sentir sa présence.", SendMessageOptions.DontRequireReceiver);
				}
				if (crestHit.crestInventory == false && crestHit.scane2text == false) {
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu aperçois une petite cabane en bois sur la colline, ça ne ressemble pas à un lieu habité, mais tu entends très clairement un bébé pleurer.", SendMessageOptions.DontRequireReceiver);
				}
				if (crestHit.soundCry2 == true && Inventory.putingDoll == false) {
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Les pleurs se sont arrêtés, mais tu sens quelqu'un fixer du regard ton dos.", SendMessageOptions.DontRequireReceiver);
				}
			}
			if (Inventory.lang == 4){
				obj1[0] = "Zurück auf die Gabel";
				obj2[0] = "Eingehen";
				if (Inventory.putingDoll == true){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Es scheint, das Mädchen verschwunden. Аber Sie fühlen sich immer noch ihre Anwesenheit.", SendMessageOptions.DontRequireReceiver);
				}
				if (crestHit.crestInventory == false && crestHit.scane2text == false) {
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Auf dem Hügel sehen Sie das Haus, oder besser zu sagen, — die Scheune. Es sieht nicht aus wie ein Wohngebäude. Аus der Scheune hörten Sie das Weinen des Baby.", SendMessageOptions.DontRequireReceiver);
				}
				if (crestHit.soundCry2 == true && Inventory.putingDoll == false) {
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Das Weinen des Baby nicht mehr aus der Scheune gehört. Aber Sie fühlen sich immer noch den kalten Blick aus dem Fenster.", SendMessageOptions.DontRequireReceiver);
				}
			}
		
			// The scene names are the same for every language. The first label leads to "Scane1"
			// and the second to "Scane3".
			obj1[1] = "Scane1";
			
			
			obj2[1] = "Scane3";
	    	GameObject.Find("ContrlPanel").BroadcastMessage("showBut3",obj1, SendMessageOptions.DontRequireReceiver);
		

		GameObject.Find("ContrlPanel").BroadcastMessage("showBut4",obj2, SendMessageOptions.DontRequireReceiver);

		}
	}
}
