/*
 * Makes this object a clickable key that adds "K" to LookMashinka.handsome and plays Q's sound.
 * Its collider is switched on and off each frame from TypeWriter.bottoncolOn. Unlike the other
 * keys, it changes no sprite when pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class K : MonoBehaviour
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

                LookMashinka.handsome += "K";

                StartCoroutine("Time");
            }
        }

    }

    /// <summary>
    /// This only waits 0.2 seconds and changes nothing afterwards.
    /// </summary>
    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.2f);
    }





}
