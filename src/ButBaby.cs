/*
 * Sets up the shed scene when it loads. It restarts the crying sound unless crestHit.soundCry2 is
 * set. On screens narrower than 1.4:1 it widens the camera and re-anchors two buttons. It then
 * broadcasts one narration line to ContrlPanel and sends two button descriptors. The text is
 * picked first by Inventory.lang (1–4) and then by crestHit.crestInventory, Inventory.putingDoll
 * and crestHit.scane2text, so those static flags must already hold the player's progress when the
 * scene loads. Each descriptor is an object pair: the caption in slot 0 and the target scene name
 * in slot 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class ButBaby : MonoBehaviour
{
  
    /// <summary>
    /// Runs once at scene start. ContrlPanel, baby_crying, Main Camera, MenuBut and BagBut must
    /// exist in the scene, because GameObject.Find returns null for a missing name and the chained
    /// GetComponent call would then throw.
    /// </summary>
    void Start()
    {
        if (crestHit.soundCry2 == false)
        {
            // The volume is set back to 1 before playing because GirlInv's CryOff fades this same
            // source down toward zero and pauses it.
            AudioSource baby_sound = GameObject.Find("baby_crying").GetComponent<AudioSource>();
            baby_sound.volume = 1;
            baby_sound.Play();
        }

        // Screen.width is cast to float first, so the division is not integer division. For
        // example, 1024x768 gives 1.33 and takes this branch, while 1920x1080 gives 1.78 and keeps
        // the scene's own settings.
        if ((float)(Screen.width) / (Screen.height) < 1.4f)
        {
            // A larger orthographic size enlarges the visible height, and the visible width grows
            // with it, which keeps the scene in view on these narrower screens.
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;

            RectTransform menuBut = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            // Only anchorMin is moved. The lower anchor edge goes to 88.5% of the screen height,
            // with x at the left edge for the menu button and at 90% for the bag button.
            menuBut.anchorMin = new Vector2(0f, 0.885f);
            RectTransform bagBut = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bagBut.anchorMin = new Vector2(0.9f, 0.885f);
        }


        object[] button = new object[2]; // Объект для передачи в кнопку возврата
        // Uses the same two-slot layout as button but feeds the second button. Slot 1 of both
        // arrays is filled after the language blocks.
        object[] butToCreckt = new object[2];

        // Each language block fills only slot 0 of the two arrays. If lang is outside 1–4, no
        // narration is sent and slot 0 stays null in both descriptors.
        if (Inventory.lang == 1)
        {

            button[0] = "Выйти из сарая";
            butToCreckt[0] = "Заглянуть в коляску";

            // The four conditions split on crestInventory first. When it is true, putingDoll picks
            // the line; when it is false, scane2text does. Exactly one changeText is broadcast per
            // language.
            if (crestHit.crestInventory == true && Inventory.putingDoll == true)
            {
                // DontRequireReceiver stops Unity from reporting an error when no component under
                // ContrlPanel has a changeText method.
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Кукла упала в коляску. Прямо как живой младенец.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == true && Inventory.putingDoll == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Бледная женщина куда-то пропала, наверно это ее шаги вы услышали взяв распятие.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && crestHit.scane2text == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Пока вы были у коляски, вам показалось, что кто-то вышел из комнаты. Положив крест на место, вы слышите приближающиеся шаги.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && crestHit.scane2text == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Первым делом вы замечаете бледную, худощавую женщину стоящую в углу. Похоже, она вас не заметила. Поодаль от нее стоит детская коляска, по всей видимости плач исходит оттуда.", SendMessageOptions.DontRequireReceiver);
            }
        }





        // This block makes the same four-way choice as the first block, with English text.
        if (Inventory.lang == 2)
        {

            button[0] = "Out of the shed";
            butToCreckt[0] = "Look into the pram";

            if (crestHit.crestInventory == true && Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You place the doll inside the pram. You feel much better now.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == true && Inventory.putingDoll == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The pale woman dissapeared. You heard her footsteps.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && crestHit.scane2text == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "While you were observing the pram, you heard someone leaving the shed. Looks like she is back now.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && crestHit.scane2text == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You notice a pale thin woman standing in the corner. Looks like she hasn't noticed you yet. Beside her you see a pram. You can hear crying coming from it.", SendMessageOptions.DontRequireReceiver);
            }
        }


        if (Inventory.lang == 3)
        {
            button[0] = "Sortir de la remise";
            butToCreckt[0] = "Examiner le landau";

            if (crestHit.crestInventory == true && Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu places la poupée dans un landau. Tu te sens beaucoup mieux désormais.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == true && Inventory.putingDoll == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La femme au visage pâle a disparu, tu as dû entendre ses bruits de pas.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && crestHit.scane2text == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Pendant que tu observais le landau tu entends quelqu'un sortir de la cabane. On dirait bien qu'elle est de retour.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && crestHit.scane2text == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu remarques une femme mince au visage pâle se tenir dans le coin, on dirait bien qu'elle ne t'as pas remarqué. Derrière elle tu vois un landau, des pleurs viennent de ce landau.", SendMessageOptions.DontRequireReceiver);
            }
        }


        if (Inventory.lang == 4)
        {
            button[0] = "Ausgang";
            butToCreckt[0] = "Nachgucken";


            if (crestHit.crestInventory == true && Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Die Puppe fiel in den Kinderwagen als ein lebendiges Baby.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == true && Inventory.putingDoll == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Eine blasse Frau hatte irgendwo verschwunden. Vielleicht ist es ihre Schritte Sie nehmen das Kreuz gehört.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && crestHit.scane2text == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Während Sie in den Kinderwagen waren, es schien, dass jemand den Raum verließ. Sie setzen ein Kreuz auf dem Platz und hörte Schritte nähern.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && crestHit.scane2text == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das erste, was Sie eine blasse, dünne Frau in der Ecke bemerken. Es sieht aus wie sie dich nicht sehen. Eine kurze Strecke entfernt ist Kinderwagen. Offenbar kommt weinend von dort.", SendMessageOptions.DontRequireReceiver);
            }
        }

        button[1] = "Scane2"; // Сюда задать имя сцены на которую кнопка возвращает.
        // The second button targets Scane4, while the first returns to Scane2.
        butToCreckt[1] = "Scane4";

        // showBut3 and showBut4 each receive the whole object array as a single message argument,
        // so the receiver gets the caption and the scene name together.
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", button, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", butToCreckt, SendMessageOptions.DontRequireReceiver);
    }
}
