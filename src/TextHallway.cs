/*
 * Plays a timed knocking sequence in the hallway. On load, if hallwayText is still 0 and
 * ButHallway.opendoorHallway is false, Stuk plays a low knock after 7 s with a message, then a
 * second message 10 s later followed by a high knock. hallwayText is set to 3 at the end, so later
 * loads skip the sequence.
 */
using UnityEngine;
using System.Collections;

public class TextHallway : MonoBehaviour {

	/// <summary>
	/// Static, so it keeps its value across scene loads. Start acts only on 0, and Stuk sets it to
	/// 3.
	/// </summary>
	public static int hallwayText;

	GameObject stucklow;
	GameObject stuckhight;
	AudioSource stucklowAud;
	AudioSource stuckhightAud;

	// Use this for initialization
	void Start () {
		stucklow=GameObject.Find("stuklow");
		stuckhight=GameObject.Find("stukhight");
		stucklowAud=stucklow.GetComponent<AudioSource>();
		stuckhightAud=stuckhight.GetComponent<AudioSource>();

		if(hallwayText==0&&!ButHallway.opendoorHallway){
			StartCoroutine("Stuk");
		}
	}
	
	IEnumerator Stuk(){
		yield return new WaitForSeconds(7f);
		stucklowAud.Play();
		// The text is skipped while an object named diary(Clone) exists; the sounds play either
		// way.
		if(GameObject.Find("diary(Clone)")==null){
			// Localized text for Inventory.lang values 1 to 4; other values show nothing.
			if(Inventory.lang==1){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вдруг вы слышите прерывистый стук из комнаты 202. Воображение рисует ужасную картину. Хорошо, что дверь закрыта.",SendMessageOptions.DontRequireReceiver);
			}
			if(Inventory.lang==2){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You hear a weak knocking from room 202. Your imagination plays with you. Thank god the room is locked.",SendMessageOptions.DontRequireReceiver);
			}
			if(Inventory.lang==3){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu entends qu'on frappe faiblement à la porte de la chambre 202. Ton imagination te joue des tours. Dieu merci, la porte est fermée.",SendMessageOptions.DontRequireReceiver);
			}
			if(Inventory.lang==4){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Plötzlich hören Sie den intermittierenden Ton von Raumes 202. Imagination malt ein schreckliches Bild. Good, dass diese Tür ist geschlossen.",SendMessageOptions.DontRequireReceiver);
			}
		}

		// With this wait the high knock comes 17 s after the scene starts.
		yield return new WaitForSeconds(10f);

		if(GameObject.Find("diary(Clone)")==null){
			if(Inventory.lang==1){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","По вашей коже пробежали мурашки. Разум не хочет знать, кто или что может находится за дверью в комнату 202.",SendMessageOptions.DontRequireReceiver);
			}
			if(Inventory.lang==2){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You feel dread. It's absolutely not imagination. You don't wanna know who or what lives in room 202.",SendMessageOptions.DontRequireReceiver);
			}
			if(Inventory.lang==3){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu ressens une terrible peur. Ce n'est totalement pas ton imagination. Tu ne veux pas savoir qui - ou quoi - vit dans la chambre 202.",SendMessageOptions.DontRequireReceiver);
			}
			if(Inventory.lang==4){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Auf der Haut zittert lief. Der Geist will nicht wissen, wer oder was sich hinter der Tür zu dem Raum 202 befindet.",SendMessageOptions.DontRequireReceiver);
			}
		}

		stuckhightAud.Play();
		// Set only at the very end. If the scene unloads earlier, the coroutine stops with its
		// object, hallwayText stays 0 and the sequence restarts on the next load.
		hallwayText=3;
	}
}
