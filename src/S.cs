/*
 * Makes this object a clickable typewriter key whose collider follows TypeWriter.bottoncolOn every
 * frame. When clicked, it plays Q's sound, flashes its sprite for 0.2 seconds and appends text to
 * LookMashinka.handsome.
 */
using UnityEngine.SocialPlatforms;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class S : MonoBehaviour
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
                // This appends the object's name rather than a fixed letter, so the text added
                // depends on how the object is named in the scene. The whole word so far is then
                // printed to the console.
                LookMashinka.handsome += this.gameObject.name;
                print(LookMashinka.handsome);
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
