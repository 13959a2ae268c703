/*
 * Runs the opening scene: on the first launch, as recorded in PlayerPrefs, it plays this object's
 * sound, runs a timed intro text sequence and moves six objects arr1 to arr6; on later launches it
 * goes straight to three direction buttons. Start makes that choice and writes the flag at once,
 * so the intro runs only once even if the scene is left early. The coroutines Heart, ShowTutorial
 * and moveArrow are started by name and run side by side, sharing only this object's AudioSource
 * and scene objects found by name. Of the static fields, only heartSound and showTextTutorial are
 * assigned here.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HeartSound : MonoBehaviour {
    public static bool heartSound;
    public static bool showBag;
    public static bool showInv;
    public static bool showButtons;
    public static bool showMenu;
    /// <summary>
    /// Set to 1 once ShowTutorial reveals arr1, and to 6 when the intro is skipped.
    /// </summary>
    public static int showTextTutorial;
    void Start() {
        if ((float)Screen.width / Screen.height < 1.4f) {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;

            RectTransform menuBut = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            menuBut.anchorMin = new Vector2(0.0f, 0.885f);

            RectTransform bagBut = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bagBut.anchorMin = new Vector2(0.9f, 0.885f);
        }

        // A missing key reads as an empty string, so a fresh install compares false and gets the
        // intro.
        heartSound = (PlayerPrefs.GetString("heartSound") == "true");

        if (heartSound == false) {

            AudioSource heartSource = GetComponent<AudioSource>();
            heartSource.Play();

            // All three coroutines start in the same frame and run independently; the dark overlay
            // finishes fading in at about 5.3 s, just before Heart starts lowering the volume at
            // 5.5 s.
            StartCoroutine("Heart");
            StartCoroutine("ShowTutorial");
            StartCoroutine("moveArrow");

            heartSound = true;
            // bool.ToString gives "True"; lowering it to "true" makes it match the comparison
            // above on a later start. Writing it before the intro finishes means leaving mid-intro
            // still skips it next time.
            PlayerPrefs.SetString("heartSound", heartSound.ToString().ToLower());
        } else {
            showTextTutorial = 6;
            object[] but3 = new object[2];
            object[] but4 = new object[2];
            object[] but8 = new object[2];

            if (Inventory.lang == 1) {
                but3[0] = "Пойти налево";
                but4[0] = "Пойти направо";
                but8[0] = "Пойти прямо";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Холод пронизывает вас, нужно скорее найти кров... Хотя бы на ночь.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2) {
                but3[0] = "Go Left";
                but4[0] = "Go Right";
                but8[0] = "Go Forth";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "It’s terribly cold here, better find a shelter for the night.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3) {
                but3[0] = "Aller à gauche";
                but4[0] = "Aller à droite";
                but8[0] = "Aller tout droit";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Il fait terriblement froid ici, tu ferais mieux de trouver un abri pour la nuit.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 4) {
                but3[0] = "Gehen nach links";
                but4[0] = "Gehen nach rechts";
                but8[0] = "Gahan geradeaus";
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Die Kälte dringt durch, benötigen Sie eine Unterkunft schnell zu finden... Nur für eine Nacht.", SendMessageOptions.DontRequireReceiver);
            }

            // The pairing is as written: the left button carries "Scane5", the right one "Scane2"
            // and the forward one "Scane7".
            but3[1] = "Scane5";
            but4[1] = "Scane2";
            but8[1] = "Scane7";

            GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", but3, SendMessageOptions.DontRequireReceiver);
            GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", but4, SendMessageOptions.DontRequireReceiver);
            GameObject.Find("ContrlPanel").BroadcastMessage("showBut8", but8, SendMessageOptions.DontRequireReceiver);

        }
    }

    /// <summary>
    /// Moves arr1 to arr6 back and forth: each half-cycle shifts them 0.01 per 0.05 s step over
    /// about 16 steps, roughly 0.16 units, and the second half applies the opposite shifts, so they
    /// return to where they began. arr1 goes down-left, arr2 down, arr3 to arr5 up and arr6
    /// down-right, then back; one cycle takes about 1.6 s.
    /// </summary>
    IEnumerator moveArrow() {

        // The counter only bounds the loop: about 20,000 cycles of 1.6 s each, and the coroutine
        // ends sooner if this object is disabled or destroyed.
        for (float t = 0.0f; t < 1000.0f; t += 0.05f) {

            for (float i = 0.0f; i < 0.8f; i += 0.05f) {
                yield return new WaitForSeconds(0.05f);
                // Each line looks its object up by name several times per step; if an arrow is
                // renamed or missing in the scene, the lookup returns null and the step throws.
                GameObject.Find("arr1").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr1").GetComponent<Transform>().localPosition.x - 0.01f, GameObject.Find("arr1").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find("arr1").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr2").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr2").GetComponent<Transform>().localPosition.x, GameObject.Find("arr2").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find("arr2").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr3").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr3").GetComponent<Transform>().localPosition.x, GameObject.Find("arr3").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find("arr3").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr4").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr4").GetComponent<Transform>().localPosition.x, GameObject.Find("arr4").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find("arr4").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr5").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr5").GetComponent<Transform>().localPosition.x, GameObject.Find("arr5").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find("arr5").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr6").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr6").GetComponent<Transform>().localPosition.x + 0.01f, GameObject.Find("arr6").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find("arr6").GetComponent<Transform>().localPosition.z);
            }

            for (float i = 0.0f; i < 0.8f; i += 0.05f) {
                yield return new WaitForSeconds(0.05f);
                GameObject.Find("arr1").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr1").GetComponent<Transform>().localPosition.x + 0.01f, GameObject.Find("arr1").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find("arr1").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr2").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr2").GetComponent<Transform>().localPosition.x, GameObject.Find("arr2").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find("arr2").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr3").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr3").GetComponent<Transform>().localPosition.x, GameObject.Find("arr3").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find("arr3").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr4").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr4").GetComponent<Transform>().localPosition.x, GameObject.Find("arr4").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find("arr4").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr5").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr5").GetComponent<Transform>().localPosition.x, GameObject.Find("arr5").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find("arr5").GetComponent<Transform>().localPosition.z);
                GameObject.Find("arr6").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find("arr6").GetComponent<Transform>().localPosition.x - 0.01f, GameObject.Find("arr6").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find("arr6").GetComponent<Transform>().localPosition.z);
            }
        }
    }


    /// <summary>
    /// Waits until the intro heartbeat has played for a while, then fades the volume down from 1
    /// over about a second.
    /// </summary>
    IEnumerator Heart() {


        AudioSource audio = GetComponent<AudioSource>();


        yield return new WaitForSeconds(5.5f);

        // 20 steps of 0.05 s, volume 1, 0.95, and so on down to about 0.05; the loop exits once a
        // reaches zero or below, so no step writes exactly 0 and the source is not stopped here.
        for (float a = 1; a > 0; a -= .05f) {
            audio.volume = a;
            yield return new WaitForSeconds(0.05f);
        }

    }
    /// <summary>
    /// Posts the waking text, waits 4.5 s, fades the "dark" sprite in, shows arr1, then sets
    /// tutorial step 1 before posting the bag text.
    /// </summary>
    IEnumerator ShowTutorial() {

        if (Inventory.lang == 1) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы просыпаетесь посреди деревьев. Ваша голова в крови, но вы не можете обнаружить рану. Разум отвечает тишиной на вопрос «Что произошло?». Начинает смеркаться.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You wake up among the trees.There's blood on your head, but you can't find a wound. You're trying to understand what's happened but your mind responds with silence.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu te réveilles au milieu d'arbres, Il y a du sang sur ta tête, mais tu n'arrives pas à trouver de blessure. Tu essayes de comprendre ce qui s'est passé mais seul le silence te répond.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie wachen in der Mitte der Bäume auf. Ihr Kopf ist im Blut, aber Sie können jedoch nicht die Wunde zu finden. Sinn antwortet mit Schweigen auf die Frage \"Was ist passiert?\" Es wurde dunkel.", SendMessageOptions.DontRequireReceiver);
        }

        yield return new WaitForSeconds(4.5f);

        // Alpha rises 0, 0.05 and so on to about 0.75, stopping below 0.8, so the dark sprite
        // never becomes fully opaque; the white tint leaves the sprite's own colors unchanged.
        for (float i = 0; i < 0.8f; i += 0.05f) {
            yield return new WaitForSeconds(0.05f);
            GameObject.Find("dark").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, i);
        }

        // Only arr1's renderer is turned on here; the other arrows move in moveArrow but keep
        // whatever visibility the scene gave them.
        GameObject.Find("arr1").GetComponent<SpriteRenderer>().enabled = true;

        showTextTutorial = 1;
        if (Inventory.lang == 1) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы видите свой рюкзак на земле и подбираете его.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You see your bag on the ground. You grab it.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu remarques ton sac sur le sol. Tu le ramasses.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie sehen ihren Rucksack auf dem Boden und holen Sie es ab.", SendMessageOptions.DontRequireReceiver);
        }
    }
}
