/*
 * Makes this object one typewriter key with cached collider and renderer. Every frame it copies
 * TypeWriter.bottoncolOn into its collider. On a click that hits the collider it plays Q's sound,
 * shows its sprite for 0.2 seconds and adds "H" to the shared word.
 */
using UnityEngine.SocialPlatforms;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class H : MonoBehaviour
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

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit pushRay;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (pushCol.Raycast(ray, out pushRay, 100))
            {

                GameObject.Find("Q").GetComponent<AudioSource>().Play();

                pushRen.enabled = true;
                // Letters from all the keys collect here. LookMashinka compares the whole string
                // with "HANDSOME" and "KONAMI" every frame, so one wrong letter blocks a match
                // until the word is reset on leaving the view.
                LookMashinka.handsome += "H";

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
