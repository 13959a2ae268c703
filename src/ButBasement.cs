/*
 * On scene start, hides the menu through an "offMenu" broadcast to MenuBut, changes the camera and
 * moves the bag button on narrow screens, then posts the basement text for the language in
 * Inventory.lang and offers one button through "showBut3" on ContrlPanel. Exit, when run as a
 * coroutine, plays the CloseDoor sound and, a frame or so later, posts the text about the blocked
 * doors. All messages go out through BroadcastMessage, so their handlers are on ContrlPanel or its
 * children.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ButBasement : MonoBehaviour {
	// Use this for initialization
	void Start () {
        GameObject.Find("MenuBut").BroadcastMessage("offMenu", SendMessageOptions.DontRequireReceiver);
        // The float cast keeps the ratio fractional: 4:3 gives 1.33 and takes this branch, while
        // 16:9 gives 1.78 and skips it; integer division would give 1 for both.
        if ((float)Screen.width / Screen.height < 1.4f) {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
            RectTransform bagBut = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bagBut.anchorMin = new Vector2(0.9f, 0.885f);
        }

        // Pair sent with showBut3: slot 0 is the button label, slot 1 the identifier string
        // "Scane1". If Inventory.lang is outside 1 to 4, slot 0 stays null and no scene text is
        // sent.
        object[] but3 = new object[2];

        if (Inventory.lang == 1) {
            but3[0] = "Выйти из подвала";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Старые двери привели вас в подвал дома и закрылись за вами намертво. Пахнет сыростью. Темно – не возможно ничего разглядеть.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2) {
            but3[0] = "Leave the basement";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The old doors led to the basement, and shortly closed after you stepped in. It's too dark to see in here.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3) {
            but3[0] = "Quitter le sous-sol";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Les vielles portes mènaient au sous-sol, et se sont refermés aussitôt franchies. Il fait trop sombre ici.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4) {
            but3[0] = "Raus aus dem Keller";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Alte Türen führen Sie in das Haus Keller und fest hinter sich geschlossen. Es riecht nach feuchter. Dark — es ist unmöglich, etwas zu sehen.", SendMessageOptions.DontRequireReceiver);
        }
        but3[1] = "Scane1";

        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", but3, SendMessageOptions.DontRequireReceiver);
    }

    IEnumerator Exit()
    {
        GameObject.Find("CloseDoor").GetComponent<AudioSource>().Play();
        // WaitForSeconds cannot resume before a later frame, so this tiny delay in practice puts
        // the text change at least one frame after the sound starts.
        yield return new WaitForSeconds(0.0005f);
        if(Inventory.lang == 1)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь открыть двери подвала.Такое ощущение, что кто - то завалил дверь чем - то тяжелым снаружи. Ваш сердечный ритм участился.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You’re trying to open the doors behind you, but it’s useless. Almost like someone is holding them from outside.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'ouvrir les portes derrière toi, mais c'est sans espoir. Comme si quelqu'un retenait les portes à l'extérieur.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie versuchen die Kellertür zu öffnen. Es scheint, dass jemand sie mit etwas schwer heraus gefüllt hat. Ihr Puls beschleunigt.", SendMessageOptions.DontRequireReceiver);
        }
    }
}
