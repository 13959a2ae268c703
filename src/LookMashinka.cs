/*
 * Runs a close-up view of the typewriter machine and watches the word typed on it. A click hitting
 * the 202_3 collider opens the view: room sprites and entry colliders go off, the inventory and
 * controls are hidden, and 0.5 seconds later the machine collider and TypeWriter.bottoncolOn are
 * enabled so the keys respond. A click on the machine closes the view, restores the room sprite
 * matching the flashlight and key flags, clears the word and re-enables the room colliders 0.5
 * seconds later. Every frame the word is compared with "HANDSOME" and "KONAMI" to set the static
 * key flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LookMashinka : MonoBehaviour
{
    /// <summary>
    /// Holds the word built by the key components. A static string starts as null, and null plus
    /// "H" is "H", so the first key press needs no setup.
    /// </summary>
    public static string handsome;
    public static bool keyHandsome;
    public static bool keyKonami;
    GameObject mainOn;
    GameObject mainOff;
    GameObject mainDark;
    GameObject mainKey;
    GameObject Rain;

    GameObject svet;

    BoxCollider mainOnCol;
    BoxCollider mainOffCol;
    BoxCollider mainDarkCol;
    BoxCollider mashOnCol;


    SpriteRenderer mainOnRen;
    SpriteRenderer mainOffRen;
    SpriteRenderer mainDarkRen;
    SpriteRenderer mainKeyRen;
    SpriteRenderer mashOnRen;
    SpriteRenderer svetRen;
    SpriteRenderer picKonamiRen;

    AudioSource RainAud;
    AudioSource OpenDoorAud;

    void Start()
    {

        mainOn = GameObject.Find("202_1");
        mainOff = GameObject.Find("202_2");
        mainDark = GameObject.Find("202_3");
        mainKey = GameObject.Find("202_5");
        Rain = GameObject.Find("Rain");
        svet = GameObject.Find("svet_pod_krov");
        picKonamiRen = GameObject.Find("202_6").GetComponent<SpriteRenderer>();

        mainOnCol = mainOn.GetComponent<BoxCollider>();
        mainOffCol = mainOff.GetComponent<BoxCollider>();
        mainDarkCol = mainDark.GetComponent<BoxCollider>();
        mashOnCol = GetComponent<BoxCollider>();

        mainOnRen = mainOn.GetComponent<SpriteRenderer>();
        mainOffRen = mainOff.GetComponent<SpriteRenderer>();
        mainDarkRen = mainDark.GetComponent<SpriteRenderer>();
        mainKeyRen = mainKey.GetComponent<SpriteRenderer>();
        mashOnRen = GetComponent<SpriteRenderer>();
        svetRen = svet.GetComponent<SpriteRenderer>();

        RainAud = Rain.GetComponent<AudioSource>();
        OpenDoorAud = mainKey.GetComponent<AudioSource>();
    }


    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit mashOnRay;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);


            if (mainDarkCol.Raycast(ray, out mashOnRay, 100))
            {
                RainAud.panStereo = -0.8f;

                // Switching off the room's entry colliders stops later clicks from opening this or
                // another view while this one is shown.
                mainDarkCol.enabled = false;
                DarkScreamer.offscreamer = true;
                mainOnRen.enabled = false;
                mainKeyRen.enabled = false;
                picKonamiRen.enabled = false;
                mainOffCol.enabled = false;
                mainOnCol.enabled = false;
                mashOnRen.enabled = true;
                Inventory.showInventory = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);

                // The machine collider was switched off on the last exit and comes back only
                // through Time, 0.5 seconds from now. That way the click that opened the view
                // cannot also close it in the check below.
                StartCoroutine("Time");
            }

            if (mashOnCol.Raycast(ray, out mashOnRay, 100))
            {
                DarkScreamer.offscreamer = false;

                StartCoroutine("Svet");

                mashOnCol.enabled = false;
   
                RainAud.panStereo = -0.3f;
                // Turning the flag off makes every letter key disable its collider on its next
                // Update.
                TypeWriter.bottoncolOn = false;

                // Without the flashlight flag, the lit sprite 202_1 returns, or the key picture
                // for whichever word has been typed.
                if(Inventory.flashlightInv == false)
                {
                    mashOnRen.enabled = false;
                    if (keyHandsome == false && keyKonami == false)
                    {
                        mainOnRen.enabled = true;
                    }

                    if (keyHandsome == true)
                    {
                        mainKeyRen.enabled = true;
                    }

                    if (keyKonami == true)
                    {
                        picKonamiRen.enabled = true;
                    }
                }

                // With the flashlight flag, the dark sprite and 202_4 are hidden and 202_2 is
                // shown only once a word has been typed.
                if(Inventory.flashlightInv == true)
                {
                    mashOnRen.enabled = false;

                    if(keyHandsome == true)
                    {
                        mainKeyRen.enabled = true;
                        mainDarkRen.enabled = false;
                        GameObject.Find("202_4").GetComponent<SpriteRenderer>().enabled = false;
                        mainOffRen.enabled = true;
                    }
                    if (keyKonami == true)
                    {
                        picKonamiRen.enabled = true;
                        mainDarkRen.enabled = false;
                        GameObject.Find("202_4").GetComponent<SpriteRenderer>().enabled = false;
                        mainOffRen.enabled = true;
                    }
                }

                // The bag is offered only with the flashlight flag and no word typed. Every other
                // case gets the full controls, and Showbut4 is broadcast in both cases.
                if (Inventory.flashlightInv == true && keyHandsome == false && keyKonami == false)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("ShowBag", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
                }

                // Clearing the word on leaving keeps visits separate. For example, typing "HAND",
                // leaving, then typing "SOME" gives "SOME", which matches nothing.
                handsome = null;
                StartCoroutine("Time2");

                GameObject.Find("migaet_bed2").BroadcastMessage("TextAgly", SendMessageOptions.DontRequireReceiver);

            }
        }



        // This runs every frame, not only on clicks. The keyHandsome guard and the reset to null
        // make the branch run once per match, and each match clears the other key flag.
        if(handsome == "HANDSOME" && keyHandsome == false)
        {
            if (Inventory.flashlightInv == true)
            {
                OpenDoorAud.Play();
            }

            keyKonami = false;
            keyHandsome = true;
            handsome = null;


            // When Inventory.lang is 1, this object's own AudioSource plays; any other value plays
            // the one on SpasiboEng.
            if (Inventory.lang == 1)
            {
                AudioSource handsomeSound = GetComponent<AudioSource>();

                handsomeSound.Play();
            }

			else
			{
                AudioSource handsomeSoundEng = GameObject.Find("SpasiboEng").GetComponent<AudioSource>();

                handsomeSoundEng.Play();
            }
            UnderBed.darkroom = false;
        }


        // KONAMI plays this object's sound whatever the language, and like HANDSOME it sets
        // UnderBed.darkroom to false.
        if (handsome == "KONAMI" && keyKonami == false)
        {
            if (Inventory.flashlightInv == true)
            {
                OpenDoorAud.Play();
            }

            keyHandsome = false;
            keyKonami = true;
            handsome = null;

            AudioSource handsomeSound = GetComponent<AudioSource>();

            handsomeSound.Play();


            UnderBed.darkroom = false;
        }

    }

    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.5f);
        mashOnCol.enabled = true;
        TypeWriter.bottoncolOn = true;
    }

    /// <summary>
    /// The delay stops the closing click from reopening a view in the same frame.
    /// </summary>
    IEnumerator Time2()
    {
        yield return new WaitForSeconds(0.5f);
        mainOnCol.enabled = true;
        mainOffCol.enabled = true;
        mainDarkCol.enabled = true;
    }


    IEnumerator Svet()
    {
        yield return new WaitForSeconds(1.8f);

        // Flashes the svet_pod_krov sprite for 0.2 seconds out of every 2 while 202_2 is shown and
        // the flashlight flag is off. Both conditions are tested only at the top of each cycle.
        while (mainOffRen.enabled == true && Inventory.flashlightInv == false)
        {
            svetRen.enabled = true;
            yield return new WaitForSeconds(0.2f);
            svetRen.enabled = false;
            yield return new WaitForSeconds(1.8f);
        }

    }

}
