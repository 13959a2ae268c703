/*
 * Turns this object into a button: its BoxCollider follows the static bottoncolOn flag every
 * frame, and a click on it plays the sound on "Q", shows this sprite for 0.2 s and appends this
 * object's name to LookMashinka.handsome.
 */
using System.Collections;
using UnityEngine;

public class TypeWriter : MonoBehaviour
{

    public static bool bottoncolOn;

    private BoxCollider pushCol;

    void Start()
    {
        pushCol = GetComponent<BoxCollider>();
    }
    void Update()
    {
        if (bottoncolOn) pushCol.enabled = true;
        if (!bottoncolOn) pushCol.enabled = false;

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Collider.Raycast tests only this collider, so other objects in front of it do not
            // block the click.
            if (pushCol.Raycast(ray, out hit, 100f))
            {
                GameObject.Find("Q").GetComponent<AudioSource>().Play();
                GetComponent<SpriteRenderer>().enabled = true;
                LookMashinka.handsome += gameObject.name;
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
