/*
 * Makes this object a key that adds "E" to LookMashinka.handsome when clicked. The key plays Q's
 * sound and flashes its sprite for 0.2 seconds, but only while TypeWriter.bottoncolOn keeps its
 * collider enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class E : MonoBehaviour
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

        // LookMashinka sets this flag 0.5 seconds after its view opens and clears it when the view
        // closes. At other times the key's collider is disabled, so the key ignores clicks.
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

                LookMashinka.handsome += "E";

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
