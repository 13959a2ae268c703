/*
 * Makes this object one typewriter key with cached collider and renderer. Its collider follows
 * TypeWriter.bottoncolOn every frame. A click hitting it within 100 units plays Q's sound, shows
 * the sprite for 0.2 seconds and appends "O" to LookMashinka.handsome.
 */
using UnityEngine.SocialPlatforms;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class O : MonoBehaviour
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
                // After K, O the word is "KO", but a double press gives "KOO". That word can no
                // longer equal "KONAMI" until LookMashinka resets it on leaving the view.
                LookMashinka.handsome += "O";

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
