/*
 * Plays a drowning jump scare at the well. Start hides this object's sprite and stops its
 * animator. Fade, once started, hides the menu, bag and controls, then grows the ManScreamer,
 * HandKey and curf objects and moves curf. It then sinks the hand and finally shows the animation
 * with its sound and sets deadScane2.dead.
 */
using UnityEngine;
using System.Collections;

public class WellScreamer : MonoBehaviour
{
    private SpriteRenderer drownRen;
    private Animator drownAnim;
    // Use this for initialization
    void Start ()
    {
        drownRen = GetComponent<SpriteRenderer>();
        drownAnim = GetComponent<Animator>();
        drownAnim.enabled = false;
        drownRen.enabled = false;
    }
    IEnumerator Fade()
    {
        Inventory.showInventory = false;
        GameObject.Find("MenuBut").BroadcastMessage("offBag", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("MenuBut").BroadcastMessage("offMenu", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
        GameObject wellScreamer = GameObject.FindWithTag("ManScreamer");
        GameObject handScreamer = GameObject.FindWithTag("HandKey");
        GameObject crestdown = GameObject.Find("curf");
        // About 29 steps of 0.05 s. ManScreamer scales from 2.1 to 4.9, and the hand and curf from
        // 0.6 to 1.16; the two-argument Vector3 leaves the z scale at 0.
        for (float i = 2.1f, j = 0.6f, y = 0.68f, p = -0.12f; i < 5f; i += 0.1f, j += 0.02f, y += 0.04f, p += 0.04f)
        {
            wellScreamer.transform.localScale = new Vector3(i, i - 0.1f);
            handScreamer.transform.localScale = new Vector3(j, j);
            crestdown.transform.localScale = new Vector3(j, j);
            crestdown.transform.position = new Vector3(y, p, 0);
            yield return new WaitForSeconds(0.05f);
        }
        // About 20 more steps of 0.05 s then lower the hand in y and z.
        for (float k = 2f, z = -0.49f, u = -9.23f; k < 4f; k += 0.1f, z -= 0.08f, u -= 0.09f)
        {
            handScreamer.transform.position = new Vector3(-0.49f, z, u);
            yield return new WaitForSeconds(0.05f);
        }
        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();
        deadScane2.dead = true;
        drownAnim.enabled = true;
        drownRen.enabled = true;
        drownAnim.Play(0);
        yield return new WaitForSeconds(0.5f);
    }
}
