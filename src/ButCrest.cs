/*
 * Sets up the pram scene when it loads. It applies the same narrow-screen camera and button
 * adjustments as the shed scene. It then broadcasts a narration line to ContrlPanel, chosen by
 * Inventory.lang and then by crestHit.textBaby and Inventory.putingDoll, and sends a single
 * return-button descriptor pointing at Scane3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class ButCrest : MonoBehaviour
{

    void Start()
    {
        // Below a 1.4 width-to-height ratio (for example 1280x1024, at 1.25), the camera's
        // orthographic size becomes 6.5. The menu and bag buttons also get their lower anchors
        // raised to 0.885 of the screen height.
        if ((float)(Screen.width) / (Screen.height) < 1.4f)
        {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;

            RectTransform menuBut = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            menuBut.anchorMin = new Vector2(0f, 0.885f);
            RectTransform bagBut = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bagBut.anchorMin = new Vector2(0.9f, 0.885f);
        }


        object[] button = new object[2]; // Объект для передачи в кнопку возврата
        // Slot 0 of button is set only inside a language block. For any lang other than 1–4 it
        // stays null and no narration is broadcast.
        if (Inventory.lang == 1)
        {
            button[0] = "Отойти от коляски";

            // The three checks are independent ifs, not else-ifs. textBaby picks the
            // crucifix-taken line, both flags false pick the first-visit line, and putingDoll
            // picks the doll line. If textBaby and putingDoll are both true, two changeText
            // messages go out and the doll line is sent last.
            if (crestHit.textBaby == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Из коляски вы забрали ржавое распятие — жуткий плач прекратился.", SendMessageOptions.DontRequireReceiver);

            }

            if (Inventory.putingDoll == false && crestHit.textBaby == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Плач исходит прямо из коляски. В коляске вы видите ржавое распятие. Прислушавшись, вы так и не нашли источник звука.", SendMessageOptions.DontRequireReceiver);
            }

            if (Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Такое ощущение, что зрачки куклы зашевелились, от этой картины вас бросает в дрожь, вы не хотите больше трогать ее.", SendMessageOptions.DontRequireReceiver);
            }

        }



        // This block runs the same three checks as the first block, with English text.
        if (Inventory.lang == 2)
        {
            button[0] = "Leave the pram";

            if (crestHit.textBaby == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You took a rusted crucifix from the pram. The crying has stopped.", SendMessageOptions.DontRequireReceiver);
            }

            if (Inventory.putingDoll == false && crestHit.textBaby == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "There's crying coming from the pram. You see a rusted crucifix. You can’t locate the source of the sound.", SendMessageOptions.DontRequireReceiver);
            }

            if (Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You feel that the doll's pupils have expanded. This is really creepy. You don’t want to touch it anymore..", SendMessageOptions.DontRequireReceiver);
            }

        }


        if (Inventory.lang == 3)
        {
            button[0] = "Quitter le landau";

            if (crestHit.textBaby == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu enlèves un crucifix rouillé du landau, les pleurs se sont arrêtés.", SendMessageOptions.DontRequireReceiver);
            }

            if (Inventory.putingDoll == false && crestHit.textBaby == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Les pleurs viennent du landau, tu vois un crucifix rouillé, tu n'arrives pas à localiser la source du bruit.", SendMessageOptions.DontRequireReceiver);
            }

            if (Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sens que les poupées se sont multipliées, c'est vraiment terrifiant. Tu ne veux plus y toucher désormais", SendMessageOptions.DontRequireReceiver);
            }

        }

        if (Inventory.lang == 4)
        {
            button[0] = "Abrücken";

            if (crestHit.textBaby == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie nahm aus dem Wagen rostigen Kruzifix — Ein unheimliches Heulen aufgehört.", SendMessageOptions.DontRequireReceiver);
            }

            if (Inventory.putingDoll == false && crestHit.textBaby == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Schreien kommt gerade aus dem Kinderwagen. Sie sehen in den Kinderwagen rostigen Kruzifix. Nach dem Hören haben Sie noch nicht die Quelle des Geräusches gefunden.", SendMessageOptions.DontRequireReceiver);
            }

            if (Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Es scheint, dass die Augen des Puppe begann zu rühren — Sie schaudern. Sie wollen nicht mehr, sie zu berühren.", SendMessageOptions.DontRequireReceiver);
            }

        }



        button[1] = "Scane3"; // Сюда задать имя сцены на которую кнопка возвращает.
        // Only showBut3 is sent here, so this scene offers a single navigation button, whereas
        // ButBaby also sends showBut4.
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", button, SendMessageOptions.DontRequireReceiver);
    }
}
