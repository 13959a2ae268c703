/*
 * Lets the player pull a hook by clicking this object's collider: the click plays a sound, records
 * the hook as taken, posts localized text and fades the object tagged "Hang" upward before
 * destroying it. On later loads Start removes that object at once if the hook, combination or key
 * is already held. hookNum becomes 3 if HangHit.hangInventory is set and 2 otherwise.
 */
using System.Collections;
using UnityEngine;

public class HookHit : MonoBehaviour {
    public static bool hookInventory;
    public static int hookNum;
    public BoxCollider hookcolid;

    void Start() {
        hookcolid = GetComponent<BoxCollider>();
        if (hookInventory || Inventory.combinv || Inventory.keyinv) {
            Destroy(GameObject.FindWithTag("Hang"));
        }
    }

    IEnumerator Fade() {
        GameObject hookObj = GameObject.FindWithTag("Hang");
        SpriteRenderer renderer = hookObj.GetComponent<SpriteRenderer>();
        renderer.color = new Color(1, 1, 1, 1);
        float j = -1.1599f;
        // About 20 steps of 0.04 s: alpha drops 0.05 each step while y climbs 0.023, from -1.1599
        // to about -0.72, so the sprite drifts up about 0.44 units as it fades; x and z are fixed
        // world values.
        for (float t = 1.0f; t > 0; t -= .05f) {
            renderer.color = new Color(1, 1, 1, t);
            yield return new WaitForSeconds(.04f);
            hookObj.transform.position = new Vector3(-2.0699f, j, -0.35f);
            j += 0.023f;
        }
        yield return new WaitForSeconds(0.55f);
        Destroy(hookObj);

    }

    void Update() {
        if (Input.GetMouseButtonDown(0)) {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Raycasting against this collider alone, within 100 units of the camera, ignores any
            // other collider in front of it.
            if (hookcolid.Raycast(ray, out hit, 100.0f)) {
                AudioSource hookPull = GetComponent<AudioSource>();
                hookPull.Play();
                // With the collider disabled, the raycast fails on later clicks, so the pickup
                // runs once per scene load.
                hookcolid.enabled = false;
                if (HangHit.hangInventory) {
                    hookNum = 3;
                } else {
                    hookNum = 2;
                }
                if (Inventory.lang == 1) {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы с трудом вытаскиваете из тела мясницкий крюк исполинских размеров, он порядком проржавел. Вряд ли вы сможете им защитится в случае беды, но кто знает, может пригодится.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2) {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You barely pull out the hook from the body. It's too rusty to be a self-defence weapon, but may come in handy.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3) {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu retires à grandes peines le crochet du corps, il est trop rouillé pour être utlisé comme arme d'auto-défense, mais il pourra t'être utile plus tard.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4) {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Man konnte kaum den Haken aus dem Körper Metzger gigantische Ausmaße ziehen. Der Haken ist rostig und kann nicht im Falle von Schwierigkeiten schützen, aber er könnte sich als nützlich erweisen.", SendMessageOptions.DontRequireReceiver);
                }
                StartCoroutine("Fade");
                hookInventory = true;
            }
        }
    }
}
