/*
 * Makes this object one clickable key and caches its collider and sprite renderer in Start. Each
 * frame the collider follows TypeWriter.bottoncolOn. A click that hits the collider plays Q's
 * sound, shows the sprite for 0.2 seconds and adds "D" to LookMashinka.handsome.
 */
using UnityEngine.SocialPlatforms;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class D : MonoBehaviour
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
                LookMashinka.handsome += "D";

                // Each press starts its own timer, so when two presses fall within 0.2 seconds the
                // first timer to finish hides the sprite.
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
