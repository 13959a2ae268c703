/*
 * Drives the woman encounter. At scene start it removes anchorWoman once the crucifix is held, and
 * it plays piano_drop only the first time. A click on this object's box collider starts her
 * animation and sound and fades out the crying. Two seconds later it shows the screamer sprite
 * sliding up into view and sets deadScane2.dead.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class GirlInv : MonoBehaviour
{

    GameObject delcry;

    void Start()
    {
        if (crestHit.crestInventory == true)
        {
            Destroy(GameObject.Find("anchorWoman"));
        }

        if (Inventory.pianotriger == false)
        {
            AudioSource audio = GameObject.Find("piano_drop").GetComponent<AudioSource>();
            audio.Play();
            // Inventory.pianotriger is accessed through the type name, so setting it here stops
            // the drop sound from playing again on later loads of the scene.
            Inventory.pianotriger = true;
        }

    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (GetComponent<BoxCollider>().Raycast(ray, out hit, 100.0f))
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                // Disabling the collider makes later clicks miss the Raycast, so the sequence
                // starts only once.
                GetComponent<BoxCollider>().enabled = false;
                GetComponent<SpriteRenderer>().enabled = false;
                Animator anim = GameObject.Find("womanAnim").GetComponent<Animator>();
                anim.enabled = true;
                
                AudioSource womanpshsh = GameObject.Find("womanAnim").GetComponent<AudioSource>();
                womanpshsh.Play();

                StartCoroutine("CryOff"); // Запускаем выключение звука плача.
                StartCoroutine("Screamer");
            }
        }
    }

    IEnumerator CryOff()
    {
        delcry = GameObject.Find("baby_crying");
        if (delcry != null)
        {
            // About twenty steps of 0.05, each 0.05 s apart, lower the volume from 1 toward 0 over
            // roughly one second before the source is paused.
            for (float i = 1; i > 0; i -= 0.05f)
            {
                delcry.GetComponent<AudioSource>().volume = i;
                yield return new WaitForSeconds(0.05f);
            }
            delcry.GetComponent<AudioSource>().Pause();
        }
    }

    IEnumerator Screamer()
    {
        yield return new WaitForSeconds(2f);
        GameObject womanScreamer = GameObject.Find("woman_screamer");
        SpriteRenderer spritewoman = womanScreamer.GetComponent<SpriteRenderer>();
        spritewoman.enabled = true;
        deadScane2.dead = true;

        AudioSource audio = womanScreamer.GetComponent<AudioSource>();
        {
            audio.Play();
            // k starts at -10.14 and gains 0.7236 per step. The last of the 15 positions is -10.14
            // + 14 × 0.7236 ≈ -0.01, so the sprite ends near y 0. The wait is shorter than a
            // frame, so the loop advances about one step per frame.
            float k = -10.14f;
            for (int i = 0; i < 15; i++)
            {
                womanScreamer.transform.position = new Vector3(0f, k, -1.4f);
                k += 0.7236f;
                yield return new WaitForSeconds(0.00005f);
            }
            
        }
    }
}
