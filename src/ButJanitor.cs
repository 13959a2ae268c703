/*
 * Sets up this room once, at Start. It stops the HouseAmbient sound, adjusts the camera and
 * several UI anchors on screens with an aspect ratio under 1.4, then sends a room description and
 * a back-button setup to ContrlPanel. Every other object is reached by name through
 * GameObject.Find, so a name missing from the scene makes Find return null and the GetComponent or
 * BroadcastMessage call after it throws. The text sent depends on two static values held by other
 * classes, Inventory.lang and ShowJanitor.levertriger.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ButJanitor : MonoBehaviour {

	// Use this for initialization
	void Start () {
        AudioSource sounds = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
        sounds.Stop();

        float width = Screen.width;
        float height = Screen.height;
        // Width over height as floats. For example, 1024x768 gives 1.333 and takes the branch
        // below, while 1920x1080 gives 1.778 and keeps the scene's own layout.
        float widthHeight = width / height;
        if (widthHeight < 1.4f)
        {
            // orthographicSize is half the visible height in world units, so 6.5 fixes how much of
            // the scene shows vertically on these narrower screens.
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
            RectTransform menuBut = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            // Only anchorMin changes, so the button keeps its anchorMax and its lower anchor moves
            // to 88.5% of the parent's height.
            menuBut.anchorMin = new Vector2(0f, 0.885f);

            RectTransform bagBut = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bagBut.anchorMin = new Vector2(0.9f, 0.885f);

            RectTransform num1Text = GameObject.Find("num1Text").GetComponent<RectTransform>();
            // The four num text boxes share the vertical band 0.39 to 0.47, and each is 0.04 wide,
            // starting at 0.41, 0.46, 0.505 and 0.55.
            num1Text.anchorMax = new Vector2(0.45f, 0.47f);
            num1Text.anchorMin = new Vector2(0.41f, 0.39f);

            RectTransform num2Text = GameObject.Find("num2Text").GetComponent<RectTransform>();
            num2Text.anchorMax = new Vector2(0.5f, 0.47f);
            num2Text.anchorMin = new Vector2(0.46f, 0.39f);

            RectTransform num3Text = GameObject.Find("num3Text").GetComponent<RectTransform>();
            num3Text.anchorMax = new Vector2(0.545f, 0.47f);
            num3Text.anchorMin = new Vector2(0.505f, 0.39f);

            RectTransform num4Text = GameObject.Find("num4Text").GetComponent<RectTransform>();
            num4Text.anchorMax = new Vector2(0.59f, 0.47f);
            num4Text.anchorMin = new Vector2(0.55f, 0.39f);
        }

        // Sent whole as the single argument of showBut4: element 0 is the button label, and
        // element 1 is the string "Scane13". If Inventory.lang is not 1 to 4, element 0 stays null
        // and no description is sent.
        var args4 = new object[2];


        if (Inventory.lang == 1)
        {
            args4[0] = "Вернуться";
            // levertriger picks between two descriptions of the same room, and each language block
            // below repeats the same choice.
            if (ShowJanitor.levertriger)
            {
                // DontRequireReceiver lets the broadcast pass without error when nothing under
                // ContrlPanel has a changeText method.
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Чем дольше вы находитесь в этой комнате, тем больше начинает казаться, что вы сходите с ума.", SendMessageOptions.DontRequireReceiver); 
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы входите в небольшую комнату. Пахнет сыростью. Вы явно ощущаете чье-то присутствие. \nКажется, еще немного и холодная рука возьмет вас за плечо.", SendMessageOptions.DontRequireReceiver);
            }



        }

        if (Inventory.lang == 2)
        {

            args4[0] = "Go back";
            if (ShowJanitor.levertriger)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You feel that staying in this room will drive you crazy.", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A tiny room. Looks like it's not luminated. You feel someone's presence. Like someone is going to touch your shoulder...", SendMessageOptions.DontRequireReceiver);
            }
        }

        if (Inventory.lang == 3)
        {

            args4[0] = "Retourner en arrière";
            if (ShowJanitor.levertriger)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sens qu'être dans cette chambre va te rendre fou.", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une petite chambre. On dirait qu'il n'y a pas de lumière. Tu ressens la présence de quelqu'un. Comme si quelqu'un allait toucher ton épaule..", SendMessageOptions.DontRequireReceiver);
            }
        }

        if (Inventory.lang == 4)
        {

            args4[0] = "Zurückgehen";
            if (ShowJanitor.levertriger)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Je länger Sie im Raum sind, desto mehr beginnt es zu scheinen, dass Sie Ihren Verstand verlieren.", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie geben einen kleinen Raum. Es riecht nach feuchter. Sie fühlen sich eindeutig die Anwesenheit von jemandem. Es scheint ein wenig kalte Hand und berührt die Schulter.", SendMessageOptions.DontRequireReceiver);
            }

        }

        args4[1] = "Scane13";
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", args4, SendMessageOptions.DontRequireReceiver);
    }

}
