/*
 * Runs a room with a main view and an under-bed view by switching sprites and BoxColliders that
 * Start finds by name. A click on the mainOff collider goes under the bed. A click on the bed
 * collider outside the flashlight returns to the main view. A click on the flashlight, while it is
 * not yet held, picks it up. Each switch turns off the colliders of the view being left, and Time
 * or Time2 turns on those of the view entered 0.5 s later; after a pickup, Fade turns the bed
 * collider back on. Static flags from Inventory, LookMashinka and DarkScreamer choose which
 * sprites and text appear, and the class writes Inventory, DarkScreamer and crestHit flags as well
 * as its own darkroom.
 */
using System.Collections;
using UnityEngine;

public class UnderBed : MonoBehaviour
{

    /// <summary>
    /// Reset to false in Start, and set to true only when the flashlight is picked up while neither
    /// LookMashinka key flag is set.
    /// </summary>
    public static bool darkroom;

    private GameObject mainOn;
    private GameObject mainOff;
    private GameObject mainDark;
    private GameObject mainKey;
    private GameObject bedOff;
    private GameObject bedFlash;
    private GameObject Rain;
    private GameObject flash;
    private GameObject svet;

    /// <summary>
    /// Every click test in Update uses Collider.Raycast on one of these colliders, so enabling and
    /// disabling them decides which clicks count.
    /// </summary>
    private BoxCollider mainOnCol;
    private BoxCollider mainOffCol;
    private BoxCollider mainDarkCol;
    private BoxCollider bedOnCol;
    private BoxCollider bedFlashCol;

    private SpriteRenderer mainOnRen;
    private SpriteRenderer mainOffRen;
    private SpriteRenderer mainDarkRen;
    private SpriteRenderer mainKeyRen;
    private SpriteRenderer bedOffRen;
    private SpriteRenderer bedFlashRen;
    private SpriteRenderer flashRen;
    private SpriteRenderer svetRen;
    private SpriteRenderer picKonamiRen;

    private Transform flashTran;
    private AudioSource closDoor;
    private AudioSource RainAud;

    void Start()
    {
        mainOn = GameObject.Find("202_1");
        mainOff = GameObject.Find("202_2");
        mainDark = GameObject.Find("202_3");
        mainKey = GameObject.Find("202_5");
        bedOff = GameObject.Find("migaet_vzyal");
        bedFlash = GameObject.Find("migaet_bed1");
        Rain = GameObject.Find("Rain");
        flash = GameObject.Find("flashlight");
        svet = GameObject.Find("svet_pod_krov");
        picKonamiRen = GameObject.Find("202_6").GetComponent<SpriteRenderer>();

        mainOnCol = mainOn.GetComponent<BoxCollider>();
        mainOffCol = mainOff.GetComponent<BoxCollider>();
        mainDarkCol = mainDark.GetComponent<BoxCollider>();
        // bedOnCol is this object's own collider, while bedFlashCol belongs to the flashlight
        // object, which also supplies flashRen and flashTran.
        bedOnCol = GetComponent<BoxCollider>();
        bedFlashCol = flash.GetComponent<BoxCollider>();

        mainOnRen = mainOn.GetComponent<SpriteRenderer>();
        mainOffRen = mainOff.GetComponent<SpriteRenderer>();
        mainDarkRen = mainDark.GetComponent<SpriteRenderer>();
        mainKeyRen = mainKey.GetComponent<SpriteRenderer>();
        bedOffRen = bedOff.GetComponent<SpriteRenderer>();
        bedFlashRen = bedFlash.GetComponent<SpriteRenderer>();
        flashRen = flash.GetComponent<SpriteRenderer>();
        svetRen = svet.GetComponent<SpriteRenderer>();
        flashTran = flash.GetComponent<Transform>();
        // The door sound comes from mainOn's AudioSource and is played at the end of Fade.
        closDoor = mainOn.GetComponent<AudioSource>();
        RainAud = Rain.GetComponent<AudioSource>();

        darkroom = false;

        // The under-bed pulse starts only while the flashlight has not been taken; Svet also
        // rechecks this on every loop.
        if (!Inventory.flashlightInv)
        {
            StartCoroutine("Svet");
        }
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Going under the bed: all three main colliders stay off until Time2 turns them back
            // on after the return, and the mainOn, key and 202_6 sprites are hidden.
            if (mainOffCol.Raycast(ray, out hit, 100f))
            {
                DarkScreamer.offscreamer = true;
                // Rain plays at half volume under the bed and goes back to full volume on return.
                RainAud.volume = 0.5f;
                mainOffCol.enabled = false;
                mainOnCol.enabled = false;
                mainDarkCol.enabled = false;
                mainOnRen.enabled = false;
                mainKeyRen.enabled = false;
                picKonamiRen.enabled = false;

                // The flashlight sprite is shown only while it can still be taken; once it is
                // held, its collider is switched off so that no pickup click can land.
                if (!Inventory.flashlightInv)
                {
                    bedOffRen.enabled = true;
                    flashRen.enabled = true;
                }
                if (Inventory.flashlightInv)
                {
                    bedOffRen.enabled = true;
                    bedFlashCol.enabled = false;
                }

                // The inventory and controls are hidden for the under-bed view, and the return
                // branch shows them again.
                Inventory.showInventory = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);

                // Time re-enables the bed colliders after 0.5 s, so a click in that gap is
                // ignored. A blink loop left from a quick earlier visit is stopped first.
                StopCoroutine("flashlight");
                StartCoroutine("flashlight");
                StartCoroutine("Time");
            }

            // Returning: a click on the bed counts only if it misses the flashlight collider,
            // which leaves a click on the flashlight to the pickup branch. The second Raycast
            // overwrites hit, which is not read afterwards.
            if (bedOnCol.Raycast(ray, out hit, 100f) && !bedFlashCol.Raycast(ray, out hit, 100f))
            {
                DarkScreamer.offscreamer = false;
                RainAud.volume = 1f;

                // These stay off until the next trip under the bed starts Time.
                bedOnCol.enabled = false;
                bedFlashCol.enabled = false;

                if (!Inventory.flashlightInv)
                {
                    bedOffRen.enabled = false;
                    flashRen.enabled = false;

                    // Without the flashlight, the mainOn sprite is shown only when no key flag is
                    // set. The key sprite and the 202_6 sprite are set independently, so both can
                    // show at once.
                    if (!LookMashinka.keyHandsome && !LookMashinka.keyKonami)
                    {
                        mainOnRen.enabled = true;
                    }
                    if (LookMashinka.keyHandsome)
                    {
                        mainKeyRen.enabled = true;
                    }
                    if (LookMashinka.keyKonami)
                    {
                        picKonamiRen.enabled = true;
                    }
                }
                if (Inventory.flashlightInv)
                {
                    bedOffRen.enabled = false;

                    // With the flashlight, mainDark shows only when no key flag is set and
                    // DarkScreamer.screamerDarkStart is true; that case also clears svettriger.
                    // Every other case shows mainOff: for example, keyHandsome true gives mainOff
                    // plus the key sprite.
                    if (!LookMashinka.keyHandsome && !LookMashinka.keyKonami && DarkScreamer.screamerDarkStart)
                    {
                        mainDarkRen.enabled = true;
                        DarkScreamer.svettriger = false;
                    }
                    else
                    {
                        mainOffRen.enabled = true;
                    }

                    if (LookMashinka.keyHandsome)
                    {
                        mainKeyRen.enabled = true;
                    }
                    if (LookMashinka.keyKonami)
                    {
                        picKonamiRen.enabled = true;
                    }
                }

                // Only the state with the flashlight held and no key flag gets ShowBag; every
                // other state gets ShowControls. Showbut4 is broadcast in both cases.
                if (Inventory.flashlightInv && !LookMashinka.keyHandsome && !LookMashinka.keyKonami)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("ShowBag", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
                }

                // Svet restarts the pulse, after stopping one left from a quick earlier visit; it
                // stops by itself when the flashlight is held or the room colliders are off.
                StopCoroutine("Svet");
                StartCoroutine("Svet");
                StartCoroutine("Time2");
                // TextAgly reads the renderers enabled just above, so it must run after them to
                // describe the view that is actually shown.
                TextAgly();
            }

            // Pickup: once flashlightInv is true this branch cannot run again, so InvetoryObjNum
            // is not raised twice for the same flashlight.
            if (bedFlashCol.Raycast(ray, out hit, 100f) && !Inventory.flashlightInv)
            {
                // Both bed colliders are turned off here, and Fade turns bedOnCol back on only
                // when it ends, so there is no way back until the animation is over.
                bedFlashCol.enabled = false;
                bedOnCol.enabled = false;

                if (!LookMashinka.keyHandsome && !LookMashinka.keyKonami)
                {
                    darkroom = true;
                }

                Inventory.flashlightInv = true;
                // The flashlight takes the next inventory number: with 2 items held,
                // InvetoryObjNum becomes 3 and flashLightNum is set to 3.
                Inventory.InvetoryObjNum++;
                Inventory.flashLightNum = Inventory.InvetoryObjNum;
                // All four inventory button flags are cleared before Inventory is sent buttonPick.
                Inventory.buttonInv1 = false;
                Inventory.buttonInv2 = false;
                Inventory.buttonInv3 = false;
                Inventory.buttonInv4 = false;

                GameObject.Find("ContrlPanel").BroadcastMessage("HideBag", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);
                StartCoroutine("Fade");
            }
        }
    }

    /// <summary>
    /// Checks its cases in order and sends the first match. If sprite 202_4 or mainDark is visible,
    /// the power-out line is sent. Otherwise, a key flag together with screamerDarkStart sends the
    /// lights-back line. Otherwise, the flashlight without any key flag sends the colder-room line.
    /// Failing all of these, the first-visit description is sent. Only lang values 1 to 4 send
    /// anything.
    /// </summary>
    private void TextAgly()
    {
        if (GameObject.Find("202_4").GetComponent<SpriteRenderer>().enabled == true || mainDarkRen.enabled == true)
        {
            if (Inventory.lang == 1)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Внезапно вырубилось электричество. Проделки грозы?",
                    SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Oh my. The lights went out. Is it because of the thunderstorm?",
                    SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Oh mon dieu. Les lumières se sont éteintes. Est-ce à cause de la tempête?",
                    SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 4)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Plötzlich wird der Elektrizität ohnmächtig wurde. Tricks von einem Gewitter?",
                    SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            if ((LookMashinka.keyHandsome || LookMashinka.keyKonami) && DarkScreamer.screamerDarkStart)
            {
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Свет загорелся. Странно, кажется в комнате что-то изменилось.",
                        SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Lights are back. That's strange. You feel something has changed.",
                        SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Les lumières sont de retour. Bizarre. Tu sens que quelque chose a changé.",
                        SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Licht wird eingeschaltet. Sonderbar, es scheint, dass in dem Raum verändert hatte.",
                        SendMessageOptions.DontRequireReceiver);
                }
            }
            else if (Inventory.flashlightInv && !LookMashinka.keyHandsome && !LookMashinka.keyKonami)
            {
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вылезая из под кровати, вы почувствовали холод. В комнате что-то изменилось.",
                        SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You feel the room is getting colder. Something has changed...",
                        SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sens que la pièce devient de plus en plus froide. Quelque chose a changé...",
                        SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Raus aus unter dem Bett, fühlen Sie sich kalt. Etwas hat sich in den Raum verändert.",
                        SendMessageOptions.DontRequireReceiver);
                }
            }
            else
            {
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы заходите в просторную комнату, на стене вы замечаете ужасающий портрет. " +
                    "Из под кровати кажется виден свет. Вас не покидает чувство, что за вами следят.",
                    SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A spacy room. You notice a terrifying picture on the wall. Something is flickering under the bed. You can't shake off the feeling of being watched.",
                    SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une grande chambre. Tu remarques une terrifiante photo sur le mur. Quelque chose est en train de trembler sous le lit. " +
                        "Tu n'arrives pas à te détacher du sentiment que quelqu'un t'observe.",
                    SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie treten in einen großen Raum und sehen an der Wand eine erschreckende Porträt. " +
                    "Denken, dass Sie das Licht unter dem Bett zu sehen. Sie haben das Gefühl, dass Sie befolgt werden.",
                    SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

    /// <summary>
    /// Turns the bed back on after 0.5 s. The flashlight collider follows flashlightInv at that
    /// moment, which is why the flashlight blink loop runs only while the flashlight is not held.
    /// </summary>
    private IEnumerator Time()
    {
        yield return new WaitForSeconds(0.5f);
        bedOnCol.enabled = true;

        if (!Inventory.flashlightInv)
        {
            bedFlashCol.enabled = true;
        }
        if (Inventory.flashlightInv)
        {
            bedFlashCol.enabled = false;
        }
    }

    /// <summary>
    /// Turns the three main colliders back on 0.5 s after a return, so main-view clicks in that gap
    /// are ignored.
    /// </summary>
    private IEnumerator Time2()
    {
        yield return new WaitForSeconds(0.5f);
        mainOffCol.enabled = true;
        mainOnCol.enabled = true;
        mainDarkCol.enabled = true;
    }

    /// <summary>
    /// After a 1.8 s delay, shows the flashlight sprite for 0.2 s once every 2 s while bedFlashCol
    /// is enabled. The condition is tested only at the top of the loop, so a blink that has already
    /// begun is finished.
    /// </summary>
    private IEnumerator flashlight()
    {
        yield return new WaitForSeconds(1.8f);
        while (bedFlashCol.enabled)
        {
            bedFlashRen.enabled = true;
            yield return new WaitForSeconds(0.2f);
            bedFlashRen.enabled = false;
            yield return new WaitForSeconds(1.8f);
        }
    }

    /// <summary>
    /// Uses the same 2 s rhythm for the svet_pod_krov sprite. It keeps going while the flashlight
    /// collider is off, mainOnCol is on and the flashlight is not held; a change in any of these
    /// ends the loop at its next check.
    /// </summary>
    private IEnumerator Svet()
    {
        yield return new WaitForSeconds(1.8f);
        while (bedFlashCol.enabled == false && mainOnCol.enabled == true && !Inventory.flashlightInv)
        {
            svetRen.enabled = true;
            yield return new WaitForSeconds(0.2f);
            svetRen.enabled = false;
            yield return new WaitForSeconds(1.8f);
        }
    }


    /// <summary>
    /// Plays the pickup: it shows the flashlight sprite and keeps crestHit.trigerCrest1 false until
    /// the animation ends, then may play the door sound and turns the bed collider back on.
    /// </summary>
    private IEnumerator Fade()
    {
        flashRen.enabled = true;
        crestHit.trigerCrest1 = false;

        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();

        // f steps from 1 through 0.95 down to about 0, which is roughly 21 steps of 0.04 s, or
        // about 0.84 s in all. Alpha is set before each wait and position after it; j starts at
        // -2.42 and rises 0.023 per step, so the sprite climbs about 0.46 units while it fades.
        for (float f = 1f, j = -2.42f; f > -0.05; f -= 0.05f)
        {
            flashRen.color = new Color(1, 1, 1, f);
            yield return new WaitForSeconds(0.04f);
            flashTran.position = new Vector3(-5.28f, j, -0.3f);
            j += 0.023f;
        }
        crestHit.trigerCrest1 = true;

        // The door sound plays only when neither key flag is set, the same case in which the
        // pickup set darkroom.
        if (!LookMashinka.keyHandsome && !LookMashinka.keyKonami)
        {
            closDoor.Play();
        }
        bedOnCol.enabled = true;
    }
}
