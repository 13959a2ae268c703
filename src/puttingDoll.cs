/*
 * Lets the doll be placed in the carriage and keeps it there. Clicking carriage 1 with the doll
 * selected in slot 1 takes it out of the inventory and sets the static Inventory.putingDoll flag.
 * It also removes the baby_crying object and grows the doll sprite in with ShowDoll; clicking the
 * doll afterwards only shows text. Start reads the same flag to show the doll again on reload, and
 * crestHit reads it to remove the crucifix.
 */
using UnityEngine;
using System.Collections;

public class PuttingDoll : MonoBehaviour {
    public static bool puttingDollText;
    // Use this for initialization
    void Start () {
        // Clears any selected inventory slot when the scene starts, so an item selected earlier is
        // not used by the first click here.
        Inventory.buttonInv1 = false;
        Inventory.buttonInv2 = false; 
        if (Inventory.putingDoll) { GetComponent<SpriteRenderer>().enabled = true; }    
    }
	
	// Update is called once per frame
    void Update() {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (GetComponent<BoxCollider>().Raycast(ray, out  hit, 100f))
            { 
                // Responds only once the doll has been placed; puttingDollText records that this
                // text was shown.
                if (Inventory.putingDoll)
                    {
                        puttingDollText = true;
                        if (Inventory.lang == 1) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Такое ощущение, что зрачки куклы зашевелились, от этой картины вас бросает в дрожь, вы не хотите больше трогать ее.", SendMessageOptions.DontRequireReceiver); }
                        if (Inventory.lang == 2) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You feel that the doll's pupils have expanded. This is really creepy. You don’t want to touch it anymore.", SendMessageOptions.DontRequireReceiver); }
                        if (Inventory.lang == 3) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sens que les poupées se sont multipliées, c'est vraiment terrifiant. Tu ne veux plus y toucher désormais.", SendMessageOptions.DontRequireReceiver); }
                        if (Inventory.lang == 4) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Es scheint, dass die Augen des Puppe begann zu rühren — Sie schaudern. Sie wollen nicht mehr, sie zu berühren.", SendMessageOptions.DontRequireReceiver); }
                    
                    }

            }
            if (GameObject.Find("carriage 1").GetComponent<BoxCollider>().Raycast(ray, out  hit, 100f))
            { 
                if (Inventory.buttonInv1 && Inventory.dollInventory)
                {
                    Inventory.buttonInv1 = false;
                    Inventory.dollInventory = false;
                    Inventory.putingDoll = true;
                    // Closing the carriage collider keeps later clicks from repeating the
                    // placement.
                    GameObject.Find("carriage 1").GetComponent<BoxCollider>().enabled = false;
                    StartCoroutine("ShowDoll");
                    // Removes the crying sound's object outright rather than fading it.
                    DestroyObject(GameObject.Find("baby_crying"));                     
                    if (Inventory.lang == 1) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Положив куклу в коляску вы услышали жуткий смех. Приготовясь к худшему вы поняли, что ничего страшного так и не произошло.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 2) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You hear an eery laugh. Expecting the worst, you understand that nothing at all has happened.", SendMessageOptions.DontRequireReceiver);}
                    if (Inventory.lang == 3) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu entends un rire sinistre. Tu t'attends au pire mais tu comprends que rien du tout n'est arrivé.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 4) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie setzen die Puppe in einem Kinderwagen und hörte das unheimliche Lachen. Sie bereiten sich auf das Schlimmste, aber nichts Schlimmes ist nicht passiert.", SendMessageOptions.DontRequireReceiver); }
                }
            }
        }
    }
    /// <summary>
    /// Plays the sound, then shrinks the doll from scale 1.7 toward 1.5 in 0.01 steps of 0.04 s,
    /// about 20 steps or 0.8 s. Meanwhile alpha climbs from 0.2 by 0.05 and reaches 1 at the 17th
    /// step. The alpha of 0.5 set first is replaced by the first step.
    /// </summary>
    IEnumerator ShowDoll()
    {
        float r = 0.2f;

        GetComponent<AudioSource>().Play();
        GetComponent<SpriteRenderer>().enabled = true;
        SpriteRenderer renderer = GetComponent<SpriteRenderer>();
        renderer.color = new Color(1f, 1f, 1f, 0.5f);
        for (float t = 1.7f; t > 1.5f; t-=0.01f)
        {
            transform.localScale = new Vector3(t,t);
            renderer.color = new Color(1, 1, 1, r);
            r += 0.05f;
            yield return new WaitForSeconds(0.04f);
        }
        yield return new WaitForSeconds(0.05f);
        // The doll becomes clickable only after the animation and a short pause.
        GetComponent<BoxCollider>().enabled = true;    
    }    
}
