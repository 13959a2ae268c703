/*
 * Makes this object a key that appends "N" to LookMashinka.handsome when clicked. The key plays
 * Q's sound and shows its sprite for 0.2 seconds, while TypeWriter.bottoncolOn decides each frame
 * whether its collider can be hit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class N : MonoBehaviour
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

                // For example, pressing K, O then N turns the word into "KON", three letters along
                // the way to "KONAMI".
                LookMashinka.handsome += "N";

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
