/*
 * Sets up the view on entering this room: it stops the "HouseAmbient" audio, fits the camera and
 * the two top buttons to narrow screens, and sends localized text and a button setup to
 * "ContrlPanel". Inventory.lang picks the language: 1 is Russian, 2 English, 3 French and 4
 * German. LookHore.takeListHore picks the line: an empty-room line when it is true, otherwise a
 * line about a woman on the bed. Every message goes out by BroadcastMessage with
 * DontRequireReceiver, so no error is raised if no child handles it.
 */
using UnityEngine;

public class ButMsWoods : MonoBehaviour
{

    void Start()
    {

        AudioSource ambient = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
        ambient.Stop();

        // The float cast keeps the ratio fractional; in integers, 1024/768 would give 1. A 4:3
        // screen gives 1.33 and takes this branch, while 16:10 (1.6) and 16:9 (1.78) keep the
        // scene defaults.
        if ((float)Screen.width / Screen.height < 1.4f)
        {               //4:3
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;

            RectTransform MenuButRoot = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            // Only anchorMin is changed, which moves the bottom edge of each button's anchor box
            // to 88.5% of the parent height.
            MenuButRoot.anchorMin = new Vector2(0f, 0.885f);

            RectTransform BagButRoot = GameObject.Find("BagBut").GetComponent<RectTransform>();
            BagButRoot.anchorMin = new Vector2(0.90f, 0.885f);
        }

            // butArgs reaches showBut4 as a single argument: [0] holds the localized label and [1]
            // holds "Scane13". If lang is none of 1 to 4, no text is sent and [0] stays null.
            object[] butArgs = new object[2];

        if (Inventory.lang == 1)
        {
            butArgs[0] = "Вернуться";

            if (LookHore.takeListHore)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Комната пуста, тишина начинает сводить вас с ума.",
                    SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "В комнате пахнет парфюмом, на кровати сидит женщина, вам кажется, что она плачет.",
                    SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 2)
        {
            butArgs[0] = "Go back";

            if (LookHore.takeListHore)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The room is empty. Where did that woman go?",
                    SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The room smells of perfume. You see a woman sitting on the bed. She doesn't react to you. She is crying.",
                    SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 3)
        {
            butArgs[0] = "Retourner en arrière";

            if (LookHore.takeListHore)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La pièce est vide. Où est-ce que cette femme est partie?",
                    SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une odeur de parfum flotte dans la chambre. Tu vois une femme assise sur le lit, elle ne réagit pas à ta présence. Elle est train de pleurer.",
                    SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 4)
        {
            butArgs[0] = "Zurückgehen";

            if (LookHore.takeListHore)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Der Raum ist leer, beginnt die Stille Sie verrückt zu fahren.",
                    SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Der Raum riecht nach Parfüm. Auf dem Bett sitzt eine Frau. Es scheint, dass sie weinte.",
                    SendMessageOptions.DontRequireReceiver);
            }
        }
        butArgs[1] = "Scane13";
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", butArgs,
            SendMessageOptions.DontRequireReceiver);
    }
}
