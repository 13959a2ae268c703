/*
 * Handles a note: clicking its collider marks it read in the static dellist, plays "ShowList" on
 * the large away_full object, fades this small sprite out and posts localized text; clicking
 * away_full afterwards plays "HideList". Once dellist is set, Start destroys both objects on later
 * loads, and ButLeftHouse reads the same flag to pick its scene text.
 */
using UnityEngine;
using System.Collections;

public class ListHit : MonoBehaviour {
    public static bool dellist;
    void Start()
    {
        if (dellist)
        {
            Destroy(GameObject.Find("away_full"));
            Destroy(gameObject);
        }
    }

	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (GetComponent<BoxCollider>().Raycast(ray, out hit, 100.0f))
            {
                GetComponent<BoxCollider>().enabled = false;
                dellist = true;
                GameObject.Find("away_full").GetComponent<Animation>().Play("ShowList");
                StartCoroutine("HideSmallList");
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "«Не приближайся!» — гласит надпись. В голове не укладывается, что за маньяк мог оставить эту записку.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A note says \"STAY AWAY\". Not the best thing to find in a cold dark forest..", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une note affiche \"RESTEZ LOIN D'ICI\", ce n'est pas la meilleure chose à trouver dans une sombre et froide forêt...", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "\"Bleiben Sie weg!\" — Die Inschrift lautet. Im Kopf nicht passt, was ein Wahnsinniger die Notiz verlassen konnte.", SendMessageOptions.DontRequireReceiver);
                }
            }
            // This is tested on every click, independent of the first test, so if the ray also
            // crosses away_full it runs in the same frame as the note click; disabling the
            // collider stops further HideList plays.
            if (GameObject.Find("away_full").GetComponent<BoxCollider>().Raycast(ray, out hit, 100.0f))
            {
                GameObject.Find("away_full").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("away_full").GetComponent<Animation>().Play("HideList");
            }
        }
	}

    IEnumerator HideSmallList()
    {
        SpriteRenderer renderer = GetComponent<SpriteRenderer>();
        renderer.color = new Color(1, 1, 1, 1);
        renderer.enabled = true;
        // The -0.05 bound lets the step at about 0 run, so the sprite ends at or near full
        // transparency; about 21 steps of 0.04 s take roughly 0.84 s.
        for (float t = 1.0f; t > -0.05f; t -= .05f)
        {
            renderer.color = new Color(1, 1, 1, t);
            yield return new WaitForSeconds(.04f);
        }
    }
}
