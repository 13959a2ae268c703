/*
 * Runs the close-up view of the wall picture in the same pattern as LookMashinka, but enters
 * through the 202_1 collider. A click on 202_1 that does not also hit the Inventory collider opens
 * the view. Room sprites and entry colliders go off, the wall sprite for the current flashlight
 * and key flags is shown, and 0.5 seconds later the picture's own collider becomes clickable.
 * Clicking the picture, again away from the inventory, restores the matching room sprite and
 * controls, then re-enables the room colliders after another 0.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LookPicture : MonoBehaviour
{
    GameObject mainOn;
    GameObject mainOff;
    GameObject mainDark;
    GameObject mainKey;
    GameObject picOff;
    GameObject Inv;
    GameObject Rain;

    GameObject svet;
    GameObject picKey;


    BoxCollider mainOnCol;
    BoxCollider mainOffCol;
    BoxCollider mainDarkCol;
    BoxCollider picOnCol;
    BoxCollider InvCol;

    SpriteRenderer mainOnRen;
    SpriteRenderer mainOffRen;
    SpriteRenderer mainDarkRen;
    SpriteRenderer mainKeyRen;
    SpriteRenderer picOffRen;
    SpriteRenderer svetRen;
    SpriteRenderer picKonamiRen;
    SpriteRenderer wall11;
    SpriteRenderer wall22;
    SpriteRenderer wall33;

    AudioSource RainAud;

    void Start()
    {

        mainOn = GameObject.Find("202_1");
        mainOff = GameObject.Find("202_2");
        mainDark = GameObject.Find("202_3");
        mainKey = GameObject.Find("202_5");
        picOff = GameObject.Find("wall2");
        Inv = GameObject.Find("Inventory");
        Rain = GameObject.Find("Rain");
        svet = GameObject.Find("svet_pod_krov");

        mainOnCol = mainOn.GetComponent<BoxCollider>();
        mainOffCol = mainOff.GetComponent<BoxCollider>();
        mainDarkCol = mainDark.GetComponent<BoxCollider>();
        picOnCol = GetComponent<BoxCollider>();
        InvCol = Inv.GetComponent<BoxCollider>();

        mainOnRen = mainOn.GetComponent<SpriteRenderer>();
        mainOffRen = mainOff.GetComponent<SpriteRenderer>();
        mainDarkRen = mainDark.GetComponent<SpriteRenderer>();
        mainKeyRen = mainKey.GetComponent<SpriteRenderer>();
        picOffRen = picOff.GetComponent<SpriteRenderer>();
        picKonamiRen = GameObject.Find("202_6").GetComponent<SpriteRenderer>();
        wall11 = GameObject.Find("wall11").GetComponent<SpriteRenderer>();
        wall22 = GameObject.Find("wall22").GetComponent<SpriteRenderer>();
        wall33 = GameObject.Find("wall33").GetComponent<SpriteRenderer>();
        svetRen = svet.GetComponent<SpriteRenderer>();

        RainAud = Rain.GetComponent<AudioSource>();

        // Restores the key pictures if a word was already matched before this component started.
        if (LookMashinka.keyHandsome == true)
        {
            mainKeyRen.enabled = true;

        }

        if (LookMashinka.keyKonami == true)
        {
            picKonamiRen.enabled = true;
        }
    }


    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit mainOnRay;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);


            // Testing the Inventory collider with the same ray ignores clicks whose ray also
            // passes through it.
            if (mainOnCol.Raycast(ray, out mainOnRay, 100) && !InvCol.Raycast(ray, out mainOnRay, 100))
            {
                DarkScreamer.offscreamer = true;

                // This view pans the rain right, while the machine view pans it left; both exits
                // set the pan to -0.3.
                RainAud.panStereo = 0.8f;

                mainOnCol.enabled = false;
                mainOnRen.enabled = false;
                mainKeyRen.enabled = false;
                picKonamiRen.enabled = false;
                mainOffCol.enabled = false;
                mainDarkCol.enabled = false;

                // The wall sprite depends on the flags. No flashlight and no word adds wall11, the
                // flashlight alone shows only wall2, HANDSOME adds wall33 and KONAMI adds wall22.
                if(Inventory.flashlightInv == false && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false)
                {
                    picOffRen.enabled = true;
                    wall11.enabled = true;
                }

                if (Inventory.flashlightInv == true && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false)
                {
                    picOffRen.enabled = true; 
                }

                if (LookMashinka.keyHandsome == true)
                {
                    picOffRen.enabled = true;
                    wall33.enabled = true;
                }

                if (LookMashinka.keyKonami == true)
                {
                    picOffRen.enabled = true;
                    wall22.enabled = true;
                }

                Inventory.showInventory = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);

                // The picture collider has been off since the last exit and turns on only 0.5
                // seconds later, so the opening click cannot close the view in the check below.
                StartCoroutine("Time");
            }

            if (picOnCol.Raycast(ray, out mainOnRay, 100) && !InvCol.Raycast(ray, out mainOnRay, 100))
            {
                DarkScreamer.offscreamer = false;

                // Starts the same flicker as LookMashinka; after 1.8 seconds it tests the room
                // sprite chosen by the branches below.
                StartCoroutine("Svet");

                picOnCol.enabled = false;

                RainAud.panStereo = -0.3f;

                if (Inventory.flashlightInv == false && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false)
                {
                    picOffRen.enabled = false;
                    wall11.enabled = false;
                    mainOnRen.enabled = true;
                }

                if (Inventory.flashlightInv == true && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false)
                {
                    picOffRen.enabled = false;

                    // With the flashlight flag and no word, the room returns dark and
                    // DarkScreamer.svettriger is cleared when DarkScreamer.screamerDarkStart is
                    // set; otherwise 202_2 is shown.
                    if (DarkScreamer.screamerDarkStart == true)
                    {
                        mainDarkRen.enabled = true;
                        DarkScreamer.svettriger = false;
                    }
                    else
                    {
                        mainOffRen.enabled = true;
                    }
                }

                // Each key word hides the wall sprite its entry branch added. Entry and exit stay
                // paired as long as the flags do not change while the view is open.
                if (LookMashinka.keyHandsome == true)
                {
                    mainKeyRen.enabled = true;
                    picOffRen.enabled = false;
                    wall33.enabled = false;
                }

                if (LookMashinka.keyKonami == true)
                {
                    picKonamiRen.enabled = true;
                    picOffRen.enabled = false;
                    wall22.enabled = false;
                }

                // Same control choice as LookMashinka: the bag only with the flashlight flag and
                // no word, and the full controls otherwise.
                if (Inventory.flashlightInv == true && LookMashinka.keyHandsome == false && LookMashinka.keyKonami == false)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("ShowBag", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
                }

                StartCoroutine("Time2");

                // Broadcasts TextAgly to migaet_bed2 on every exit; DontRequireReceiver avoids an
                // error when nothing handles it.
                GameObject.Find("migaet_bed2").BroadcastMessage("TextAgly", SendMessageOptions.DontRequireReceiver);

            }
        }

    }

    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.5f);

        picOnCol.enabled = true;
    }

    /// <summary>
    /// The delay stops the closing click from reopening a view through 202_1 in the same frame.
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

        // Flashes svet_pod_krov for 0.2 seconds out of every 2 while 202_2 is shown and the
        // flashlight flag is off. Both conditions are tested only at the start of each cycle.
        while (mainOffRen.enabled == true && Inventory.flashlightInv == false)
        {
            svetRen.enabled = true;
            yield return new WaitForSeconds(0.2f);
            svetRen.enabled = false;
            yield return new WaitForSeconds(1.8f);
        }

    }

}
