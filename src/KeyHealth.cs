using UnityEngine;
using System.Collections;

/// <summary>
/// Opens the box when clicked while the box key is the selected inventory item.
/// </summary>
public class KeyHealth : MonoBehaviour {

    /// <summary>
    /// Static so other scripts and later loads see the box as opened.
    /// </summary>
    public static bool HealthOpened;

    BoxCollider HealthColid;
    GameObject openDoor;
    AudioSource openDoorAud;

    void Start () 
    {
        HealthColid = GetComponent<BoxCollider> ();
        openDoor = GameObject.Find ("OpenHealth");

        openDoorAud = openDoor.GetComponent<AudioSource> ();
    }

    void Update () {

        if (Input.GetMouseButtonDown(0))//если кнопка ЛКМ нажата, то
        {
            RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

            // Raycast against this collider only, so clicks on overlapping objects do not count.
            if (HealthColid.Raycast(ray, out hit, 100f)) //если раз луч отправленнный из мышки попадает в collider объекта - на котором висит скрипт, то :
            {
                // Both conditions are needed: the key must be held and its slot must be the one
                // currently picked.
                if (Inventory.keyHealthInv == true && Inventory.keyHealthNum == Inventory.InvetoryObjPick)
                {
                    Inventory.keyHealthInv = false;
                    Inventory.keyHealthNum = 0;
                    // Key is consumed: slot, count and selection are cleared and all slot
                    // highlights reset before the inventory redraws.
                    Inventory.InvetoryObjNum = Inventory.InvetoryObjNum - 1;
                    Inventory.InvetoryObjPick = 0; 

                    Inventory.buttonInv1 = false;
                    Inventory.buttonInv2 = false;
                    Inventory.buttonInv3 = false;
                    Inventory.buttonInv4 = false; 

                    GameObject.Find ("Inventory").BroadcastMessage ("buttonPick", SendMessageOptions.DontRequireReceiver);

                    openDoorAud.Play();
                    // Flag is set after 0.5 s so the opening sound starts before anything reacting
                    // to HealthOpened.
                    StartCoroutine ("Time");
                }

            }
        }
    }

    IEnumerator Time () {//вызываем корутину, в которой спокойно можно указать длительность между действиями посредством улучшенного таймера.
        yield return new WaitForSeconds (0.5f);
        HealthOpened = true;
    }
}
