/*
 * Drives the hall view. Start sets the screen layout, the ambient sound and the opening
 * description, and Right and Left turn the camera, swap the description and relabel the navigation
 * buttons. Every text and button label is chosen by Inventory.lang, with one branch for each value
 * from 1 to 4. All output goes to the ContrlPanel object as BroadcastMessage calls (changeText,
 * showBut3, showBut4, HideWell). The static fields keep their values across runs of Start, so they
 * carry which way the camera faces, whether the running figure has been seen and how often the
 * right side has been viewed, and Start reads them to rebuild the same state.
 */
using UnityEngine;
using System.Collections;

public class ButHall : MonoBehaviour
{
    /// <summary>
    /// Set on the first call to Right. From then on Start destroys the figure, and Right does not
    /// replay its run.
    /// </summary>
    public static bool manHallGone;
    /// <summary>
    /// Counts calls to Right and chooses its text: only a value of 1 after the increment shows the
    /// figure text. LeftMapColid sets it to 90, so the next Right makes it 91 and goes straight to
    /// the stairs text.
    /// </summary>
    public static int hallText;
    /// <summary>
    /// Start plays the ambient sound only while this is false, then sets it, so later runs of Start
    /// leave the sound alone.
    /// </summary>
    public static bool ambiencOn;

    void Start()
    {

        // Narrower screens get a larger orthographic view and moved buttons. A 4:3 screen gives
        // 1.33, which is below 1.4; 16:9 gives 1.78 and keeps the scene's settings.
        float screenRatio = (float)Screen.width / Screen.height;
        if (screenRatio < 1.4f)
        {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
            RectTransform tr1 = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            // Anchors are fractions of the parent rectangle, so 885/1000 puts the bottom anchor at
            // 88.5% of the height. Only anchorMin changes, so anchorMax keeps its scene value.
            tr1.anchorMin = new Vector2(0.0f, 885.0f / 1000f);
            RectTransform tr2 = GameObject.Find("BagBut").GetComponent<RectTransform>();
            tr2.anchorMin = new Vector2(900.0f / 1000f, 885.0f / 1000f);
        }
        if (ambiencOn == false)
        {
            GameObject.Find("HouseAmbient").GetComponent<AudioSource>().Play();
            ambiencOn = true;
        }

        if (manHallGone == true)
        {
            // The figure ran off on an earlier visit, so it is destroyed instead of being shown
            // again.
            Destroy(GameObject.Find("mrwoods"));
        }



        // Each array is sent whole as the single message argument. Slot 0 holds the button label
        // and slot 1 holds the name Scane13 passed to the button. If lang is not 1 to 4, slot 0
        // stays null and no changeText is sent.
        object[] leftEn = new object[2];
        object[] rightEn = new object[2];
        if (Inventory.lang == 1)
        {
            leftEn[0] = "Посмотреть влево";
            // When the camera was last turned right, the right-hand button offers the way upstairs
            // instead of another turn.
            if (right == true)
            {
                rightEn[0] = "Второй этаж";
            }
            else
            {
                rightEn[0] = "Посмотреть вправо";
            }

            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Темнота выплевывает вас в просторный холл. Как вы и думали, дверь заколочена изнутри. Кто-то оставил шляпу на шляпной вешалке.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2)
        {
            leftEn[0] = "Look left";
            if (right == true)
            {
                rightEn[0] = "Go Upstairs";
            }
            else
            {
                rightEn[0] = "Look right";
            }
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You emerge from the darkness to a vivid hall. As you thought - the door is barricaded from the inside. Someone left a hat on the rack.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3)
        {
            leftEn[0] = "Regarder à gauche";
            if (right == true)
            {
                rightEn[0] = "Monter les escaliers";
            }
            else
            {
                rightEn[0] = "Regarder à droite";
            }
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "L'obscurité te jette dans un hall. Comme tu le pensais - la porte est fermée de l'intérieur. Quelqu'un a laissé un chapeau sur une étagère.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4)
        {
            leftEn[0] = "Blick nach links";
            if (right == true)
            {
                rightEn[0] = "Zweite Etage";
            }
            else
            {
                rightEn[0] = "Blick nach rechts";
            }
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Dunkelheit spuckt man in eine geräumige Halle aus. Wie Sie denken, ist die Tür von innen mit Brettern vernagelt. Jemand hat einen Hut auf einem Hutablage.", SendMessageOptions.DontRequireReceiver);
        }
        leftEn[1] = "Scane13";

        rightEn[1] = "Scane13";
        // Restores the right-facing view by moving this object to x 6.65 and shows the left button
        // as well. When facing left, only the right button appears.
        if (right == true)
        {
            Transform hp = GetComponent<Transform> ();
            transform.position = new Vector3(6.65f, 0, -10);
            GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", leftEn, SendMessageOptions.DontRequireReceiver);
        }
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", rightEn, SendMessageOptions.DontRequireReceiver);
        
    }

    /// <summary>
    /// Started only from Right, on the first call. It waits half a second, then plays the sound and
    /// the WoodsRun clip on the object named mrwoods.
    /// </summary>
    IEnumerator ManGone()
    {
        
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("mrwoods").GetComponent<AudioSource>().Play();
        GameObject.Find("mrwoods").GetComponent<Animation>().Play("WoodsRun");
    }

    /// <summary>
    /// Which way the view faces. Right sets it, Left clears it, and Start reads it to rebuild the
    /// matching buttons.
    /// </summary>
    public static bool right = false;
    void Right()
    {
        right = true;
        GameObject.Find("Main Camera").GetComponent<Animation>().Play("CameraRight");
        // manHallGone is set only after this check, so the run coroutine starts on the first Right
        // only. The coroutine is started by its name, so the method must stay named ManGone.
        if (manHallGone == false)
        {
            StartCoroutine("ManGone");
        }
        
        manHallGone = true;

        object[] leftEn = new object[2];
        object[] rightEn = new object[2];
        // Trace: hallText 0 becomes 1 and the figure text is shown; a second call makes it 2 and
        // the stairs and table text is shown.
        hallText = hallText + 1;
        
        if (hallText == 1)
        { 
            if (Inventory.lang == 1)
            {
                rightEn[0] = "Второй этаж";
                leftEn[0] = "Посмотреть влево";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Краем глаза вы замечаете напряженную фигуру, которая стремительно поднимается по лестнице, ведущей, по всей видимости, на второй этаж. Вы не успеваете разглядеть деталей, но вам не по себе.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2)
            {
                rightEn[0] = "Go Upstairs";
                leftEn[0] = "Look left";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "In the corner of your eye you see a figure rushing upstairs. You can't tell if it's a human being. You feel uncomfortable.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3)
            {
                rightEn[0] = "Monter les escaliers";
                leftEn[0] = "Regarder à gauche";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Du coin de l'oeil tu vois une chose se précipiter en haut des escaliers. Tu ne peux pas dire si c'est un être humain ou non. Tu te sens mal.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 4)
            {
                rightEn[0] = "Zweite Etage";
                leftEn[0] = "Blick nach links";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie beachten die angespannte Figur, sie klettert schnell die Treppe, es scheint, auf der zweiten Etage. ie haben keine Zeit, um die Details zu sehen, aber Sie nicht besitzen.", SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            if (Inventory.lang == 1)
            {
                rightEn[0] = "Второй этаж";
                leftEn[0] = "Посмотреть влево";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Лестница на второй этаж. Стол для приема гостей, на удивление, чистый. На нем стоит телефон.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2)
            {
                rightEn[0] = "Go Upstairs";
                leftEn[0] = "Look left";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The stairs lead to the second floor. You see a reception table with a phone on it. The table is oddly clean.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3)
            {
                rightEn[0] = "Monter les escaliers";
                leftEn[0] = "Regarder à gauche";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Les escaliers mènent au deuxième étage. Un téléphone trône sur la table de réception. La table est bizarrement propre.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 4)
            {
                rightEn[0] = "Zweite Etage";
                leftEn[0] = "Blick nach links";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Treppe zum zweiten Stock. Empfangsdame, überraschend sauber. Auf dem Tisch ist Fernsprecher.", SendMessageOptions.DontRequireReceiver);
            }
        }

        leftEn[1] = "Scane13";
        // Both buttons are sent on every call to Right, whichever text branch ran.
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", leftEn, SendMessageOptions.DontRequireReceiver);
        rightEn[1] = "Scane13";
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", rightEn, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Turns the view back to the door: it clears right, broadcasts HideWell, plays CameraLeft and
    /// shows the door text. Only one button is sent, as showBut4, and its label is the turn-right
    /// text even though the array is named leftEn.
    /// </summary>
    void Left()
    {
        right = false;
        
        object[] leftEn = new object[2];
        GameObject.Find("ContrlPanel").BroadcastMessage("HideWell", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("Main Camera").GetComponent<Animation>().Play("CameraLeft");
        if (Inventory.lang == 1)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы видите заколоченную изнутри дверь, и сразу же задаетесь вопросом — что же тут могло произойти?", SendMessageOptions.DontRequireReceiver);
            leftEn[0] = "Посмотреть вправо";
        }
        if (Inventory.lang == 2)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You see a barricaded door. What's happened in here?", SendMessageOptions.DontRequireReceiver);
            leftEn[0] = "Look right";
        }
        if (Inventory.lang == 3)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu aperçois une porte barricadée. Qu'est-ce qu'il s'est passé ici?", SendMessageOptions.DontRequireReceiver);
            leftEn[0] = "Regarder à droite";
        }
        if (Inventory.lang == 4)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie sehen, mit Brettern vernagelten Tür und sofort fragen — was hier passieren könnte?", SendMessageOptions.DontRequireReceiver);
            leftEn[0] = "Blick nach rechts";
        }
        leftEn[1] = "Scane13";
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", leftEn, SendMessageOptions.DontRequireReceiver);
    }
}
