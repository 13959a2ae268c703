/*
 * Drives the hand holding a key at the well. On the first visit it raises the hand after a delay.
 * Later visits restore the matching state, and a click on this object's collider reacts to the
 * items the player has selected. Start picks one of three paths from the static handshow and
 * Inventory.keyinv flags, and every path starts the endless Rotate sway on the object tagged
 * HandKey. Show sets handshow and offers two choices; Update, when the key is taken, sets
 * Inventory.keyinv and runs Hide to sink the hand again. All text and button labels go to children
 * of ContrlPanel through BroadcastMessage, chosen by Inventory.lang 1 to 4.
 */
using UnityEngine;
using System.Collections;

public class HandShow : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives this component across scene reloads; Show sets it to true, and from
    /// then on Start skips the rise animation.
    /// </summary>
    public static bool handshow = false;
    /// <summary>
    /// This object's BoxCollider, which Update tests every click against; Update disables it when
    /// the key is taken.
    /// </summary>
    private BoxCollider keycolid;
    private bool keyTriger = false;


    // Use this for initialization
    void Start ()
    {
        // The float cast avoids integer division. At 1024x768 the ratio is 1.33, below 1.4, so the
        // orthographic view grows to 6.5 and the lower anchors of the menu and bag buttons rise to
        // 0.885. At 1920x1080 the ratio is 1.78 and the scene defaults stay.
        if ((float)Screen.width / Screen.height < 1.4f)
        {

            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
            RectTransform menubut = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            menubut.anchorMin = new Vector2(0.0f, 0.885f);
            RectTransform bagbut = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bagbut.anchorMin = new Vector2(0.9f, 0.885f);

        }

        // Cached here because Update raycasts against it on every click.
        keycolid = GetComponent<BoxCollider>();
        // Started on every path; on the key-taken path, Destroy at the end of Start ends it
        // together with this object.
        StartCoroutine("Rotate");

        if (!handshow)
        {
            StartCoroutine("Show");
        }
        else if (Inventory.keyinv == false)
        {
            // Hand already shown but key not taken: the two choices are rebuilt. Each is an
            // object[2] with the label at index 0 and a target string at index 1, because
            // BroadcastMessage passes one argument. Only lang values 1 to 4 fill index 0.
            object[] option1 = new object[2];
            object[] option2 = new object[2];
            if (Inventory.lang == 1)
            {
                option1[0] = "Потянуться к ключу";
                option2[0] = "Отойти от колодца";
            }
            if (Inventory.lang == 2)
            {
                option1[0] = "Reach for the key";
                option2[0] = "Move away";
            }
            if (Inventory.lang == 3)
            {
                option1[0] = "Attraper la clé";
                option2[0] = "S'en aller";
            }
            if (Inventory.lang == 4)
            {
                option1[0] = "Ziehen zum Schlüssel";
                option2[0] = "Wegtreten";
            }

            option1[1] = "Scane2";
            option2[1] = "Scane5";
            // DontRequireReceiver stops the broadcast from logging an error when no child of
            // ContrlPanel has the method.
            GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", option1, SendMessageOptions.DontRequireReceiver);
            GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", option2, SendMessageOptions.DontRequireReceiver);

            if (Inventory.lang == 1)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Из колодца веет сыростью. Вода плотная и темная, пить ее было бы сомнительной идеей.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A damp scent is coming from the well. The water is dark and stale. It would not be wise to drink it.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une odeur de moisi s'échappe du puits. L'eau est sombre. Il serait sage de ne pas la boire.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 4)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Von der Brunnenanlage bläst Feuchtigkeit. Dies ist eine zweifelhafte Idee, dass Wasser zu trinken.", SendMessageOptions.DontRequireReceiver);
            }
            // Puts the arm straight at its raised position instead of replaying Show's rise.
            GameObject.Find("arm").transform.position = new Vector3(-0.49f, -0.65f, -9.2f);
        }
        else if (Inventory.keyinv == true)
        {
            // Key already taken: only the leave option is offered, and after the text is sent the
            // hand object is removed.
            object[] option = new object[2];
            if (Inventory.lang == 1)
            {
                option[0] = "Отойти от колодца";
            }
            if (Inventory.lang == 2)
            {
                option[0] = "Move away";
            }
            if (Inventory.lang == 3)
            {
                option[0] = "S'en aller";
            }
            if (Inventory.lang == 4)
            {
                option[0] = "Wegtreten";
            }
            option[1] = "Scane5";
            GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", option, SendMessageOptions.DontRequireReceiver);

            if (Inventory.lang == 1)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Больше в колодце ничего нет, только ровная, темная гладь, гипнотизирующая ваш разум.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "There is nothing else in this well, but mild dark water.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Il n'y rien d'autre dans le puits, à part une sombre et lègère eau.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 4)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Mehr in den Brunnen ist nichts da, nur die glatte, dunkle Oberfläche, die der Geist gipnotizirunet ist.", SendMessageOptions.DontRequireReceiver);
            }
            // Destroying the whole GameObject also stops Update and Rotate, so the emptied well no
            // longer reacts to clicks.
            Destroy(this.gameObject);
        }

    }

    // Update is called once per frame
    void Update ()
    {
	 // On each left-button press, the ray from the cursor is tested against this object's collider
	 // only, up to 100 units. The three checks below are independent, so one click can send more
	 // than one message.
	 if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (keycolid.Raycast(ray, out hit, 100))
            {
                    // Taking the key needs both buttonInv2 and combinv. Both are cleared, so
                    // another click repeats this only if they are set again. keyinv = true is what
                    // Start checks on a later visit.
                    if (Inventory.buttonInv2 && Inventory.combinv == true)
                    {
                        Inventory.combinv = false;
                        GameObject.Find("KeySound").GetComponent<AudioSource>().Play();
                        Inventory.keyinv = true;
                        Inventory.buttonInv2 = false;
                        keycolid.enabled = false;
                        // Hide waits 0.5 s before moving, so the text below appears before the
                        // hand sinks.
                        StartCoroutine("Hide");
                    if (Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы вытягиваете ключ с помощью веревки и крюка, при этом рука медленно уходит в темную глубь воды... Мурашки по коже.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You pick up the key. The arm slowly drowns. Your skin is crawling.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu récupère la clé, le bras coule lentement... Tu as la chair de poule...", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie ziehen den Schlüssel mit Hilfe des Seils und Haken.Die Hand sank langsam in die dunklen Tiefen des Wassers... Gänsehaut...", SendMessageOptions.DontRequireReceiver);
                    }
                    GameObject.Find("ContrlPanel").BroadcastMessage("HideWell", SendMessageOptions.DontRequireReceiver);
                }
            }
            // If the key was just taken, buttonInv2 is already false here, so on that click these
            // hints can fire only through buttonInv3.
            if (keycolid.Raycast(ray, out hit, 100))
            {
                if(Inventory.buttonInv3 || Inventory.buttonInv2)
                {
                    // Rope selected while crestHit.crestInventory holds: a hint that the rope
                    // reaches the hand but cannot hook the key.
                    if (Inventory.hangtriger && crestHit.crestInventory)
                    {
                        if (Inventory.lang == 1)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Веревка достает до руки, но ей никак не подцепить ключ...", SendMessageOptions.DontRequireReceiver);
                        }
                        if (Inventory.lang == 2)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The rope can reach the key, but it can't hook it...", SendMessageOptions.DontRequireReceiver);
                        }
                        if (Inventory.lang == 3)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La corde atteint la clé mais elle ne peut pas l'accrocher...", SendMessageOptions.DontRequireReceiver);
                        }
                        if (Inventory.lang == 4)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das Seil berührt die Hand, aber es nicht den Schlüssel greifen...", SendMessageOptions.DontRequireReceiver);
                        }
                    }
                }
            }
            if (keycolid.Raycast(ray, out hit, 100))
            {
                if (Inventory.buttonInv3 || Inventory.buttonInv2)
                {
                    // Checked apart from the rope case; when hangtriger and hooktriger are both
                    // set, this message is broadcast after the rope one.
                    if (Inventory.hooktriger && crestHit.crestInventory)
                    {
                        if (Inventory.lang == 1)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Крюк бы подошел для того, чтобы зацепить ключ. Жаль что он коротковат...", SendMessageOptions.DontRequireReceiver);
                        }
                        if (Inventory.lang == 2)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The hook would do great, but it's too short...", SendMessageOptions.DontRequireReceiver);
                        }
                        if (Inventory.lang == 3)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Un crochet serait une bonne idée, mais ce n'est pas assez long...", SendMessageOptions.DontRequireReceiver);
                        }
                        if (Inventory.lang == 4)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Haken kommen würde, um den Schlüssel zu fangen. Schade, dass er ein wenig zu kurz ist...", SendMessageOptions.DontRequireReceiver);
                        }
                    }
                }
            }
        }	
	}
    /// <summary>
    /// Raises the hand three seconds after Start. The counter i runs from -10.2 to -7.8 in steps of
    /// 0.025, about 96 steps. Each step adds 0.02 to y and 0.01 to z, so -2.57 + 96 x 0.02 = -0.65
    /// and -10.2 + 96 x 0.01 = -9.24.
    /// </summary>
    IEnumerator Show()
    {
        yield return new WaitForSeconds(3.0f);
        // Set before the rise rather than after it, so leaving the scene mid-animation still
        // counts the hand as shown.
        handshow = true;
        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();
        GameObject HandKey = GameObject.FindWithTag("HandKey");
        for (float y = -2.57f, z = -10.2f, i = -10.2f; i < -7.8f; y+= 0.02f, z += 0.01f, i+=0.025f)
        {
            HandKey.transform.position = new Vector3(-0.49f, y, z);
            // A 0.0005 s wait is shorter than a frame, so in practice one step runs per frame. The
            // rise takes about 96 frames and lasts longer at lower frame rates.
            yield return new WaitForSeconds(0.0005f);
        }

        // The final position is set outright: the loop's next step, where Hide starts.
        HandKey.transform.position = new Vector3(-0.49f, -0.65f, -9.24f);
        // The same two choices as Start's second path, offered once the hand is up.
        object[] option = new object[2];
        object[] option2 = new object[2];
        if (Inventory.lang == 1)
        {
            option[0] = "Потянуться к ключу";
            option2[0] = "Отойти от колодца";
        }
        if (Inventory.lang == 2)
        {
            option[0] = "Reach the key";
            option2[0] = "Move away";
        }
        if (Inventory.lang == 3)
        {
            option[0] = "Attraper la clé";
            option2[0] = "S'en aller";
        }
        if (Inventory.lang == 4)
        {
            option[0] = "Ziehen zum Schlüssel";
            option2[0] = "Wegtreten";
        }
        option[1] = "Scane2";
        option2[1] = "Scane5";

        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", option, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", option2, SendMessageOptions.DontRequireReceiver);

        if (Inventory.lang == 1)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Черт, что это!? Из воды вынырнула человеческая рука, белая и сморщенная. На одном из пальцев висит небольшой ключ. Вы не дотягиваетесь и не можете его достать.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "What the hell!? A pale arm has surfaced from the water. You can see a key in its palm, but you can't reach it with bare hands.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Qu'est-ce que!? Un bras pâle surgit de l'eau. Tu peux voir une clé sur sa paume mais tu ne peux pas l'atteindre à mains nues.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Verdammt, was ist das!? Zerknittert weißen Mannes Hand aus dem Wasser heraus. Auf einer der Finger eines kleinen Schlüssel hängen. Sie erreichen nicht und kann es nicht bekommen.", SendMessageOptions.DontRequireReceiver);
        }

    }
    /// <summary>
    /// Reverses Show's path from where it ended. About 96 steps of -0.02 in y and -0.01 in z take
    /// the hand from (-0.65, -9.24) back to about (-2.57, -10.2), again one step per frame.
    /// </summary>
    IEnumerator Hide()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject HandKey = GameObject.FindWithTag("HandKey");
        for (float y = -0.65f, z = -9.2399f, i = -10.2f; i < -7.8f; y -= 0.02f, z -= 0.01f, i += 0.025f)
        {
            HandKey.transform.position = new Vector3(-0.49f, y, z);
            yield return new WaitForSeconds(0.0005f);
        }


    }
    /// <summary>
    /// Sways the HandKey object about its local z axis: +0.4 degrees x 15, -0.4 x 30, then +0.4 x
    /// 15. That goes out to +6, across to -6 and back, a net zero, so the hand does not drift. Each
    /// cycle is 60 waits of 0.05 s, at least 3 s. x is never incremented, so the loop runs until
    /// the coroutine stops with this object.
    /// </summary>
    IEnumerator Rotate()
    {
        GameObject HandKey = GameObject.FindWithTag("HandKey");
        for (int x = 0; x < 100; )
        {
            for (int i = 0; i < 15; i++)
            {
                HandKey.transform.Rotate(0, 0, 0.4f);
                yield return new WaitForSeconds(0.05f);
            }
            for (int i = 0; i < 30; i++)
            {
                HandKey.transform.Rotate(0, 0, -0.4f);
                yield return new WaitForSeconds(0.05f);
            }
            for (int i = 0; i < 15; i++)
            {
                HandKey.transform.Rotate(0, 0, 0.4f);
                yield return new WaitForSeconds(0.05f);
            }
        }

    }

}
