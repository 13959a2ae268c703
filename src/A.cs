/*
 * Makes this object one clickable typewriter key. Each frame its collider follows
 * TypeWriter.bottoncolOn. A click whose ray hits the collider within 100 units plays Q's sound,
 * shows the key sprite for 0.2 seconds and appends "A" to LookMashinka.handsome.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class A : MonoBehaviour
{
    // Start is called before the first frame update

    BoxCollider pushCol;
    void Start()
    {
        pushCol = GetComponent<BoxCollider>();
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
                GetComponent<SpriteRenderer>().enabled = true;

                // Appending to a null string gives "A", so the first key pressed after a reset
                // starts a new word.
                LookMashinka.handsome += "A";

                StartCoroutine("Time");
            }
        }


	}

    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.2f);
        GetComponent<SpriteRenderer>().enabled = false;
    }





}
