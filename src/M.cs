/*
 * Makes this object one typewriter key with cached collider and renderer. Each frame the collider
 * copies TypeWriter.bottoncolOn. A click whose ray hits it plays Q's sound, shows the sprite for
 * 0.2 seconds and appends "M" to LookMashinka.handsome.
 */
using UnityEngine.SocialPlatforms;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class M : MonoBehaviour
{
    // Start is called before the first frame update
    BoxCollider pushCol;
    SpriteRenderer pushRen;
    AudioSource pushAud;

    void Start()
    {
        pushCol = GetComponent<BoxCollider>();
        pushRen = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

        if (TypeWriter.bottoncolOn == true)
        {
            pushCol.enabled = true;
        }

        if (TypeWriter.bottoncolOn == false)
        {
            pushCol.enabled = false;
        }

        // Every key tests its own collider against the same click, so one click counts only for
        // keys its ray meets within 100 units.
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit pushRay;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (pushCol.Raycast(ray, out pushRay, 100))
            {
                GameObject.Find("Q").GetComponent<AudioSource>().Play();

                pushRen.enabled = true;
                LookMashinka.handsome += "M";

                StartCoroutine("Time");
            }
        }



	}

    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.2f);

        pushRen.enabled = false;
    }


}
