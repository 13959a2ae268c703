/*
 * Lets the player pick up the object named list in the hall. A click stores it as the first diary
 * entry, hides it together with the hall collider and the bible collider, and fades in the dark
 * backdrop. hideDiary restores the controls, fades the backdrop out and brings the colliders back.
 * ButDiary.diary1 is set on pickup and Update checks it every frame, so the page stays hidden from
 * then on.
 */
using UnityEngine;
using System.Collections;

public class ListColid : MonoBehaviour {

    BoxCollider listOn;
    BoxCollider BackColid;
    BoxCollider bibleCol;

    GameObject BackBlur;
    GameObject Back;

    SpriteRenderer renderBlur;
    SpriteRenderer renderListIcon;

    /// <summary>
    /// Set to 1 on pickup and raised by one each time hideDiary runs.
    /// </summary>
    public static int listText = 0;

    // Use this for initialization
    void Start () 
    {
        listOn = GetComponent<BoxCollider>();

        BackBlur = GameObject.Find("dark");
        Back = GameObject.Find ("hall");
        BackColid = Back.GetComponent<BoxCollider>();

        bibleCol = GameObject.Find ("bible_1").GetComponent<BoxCollider>();

        renderListIcon = GetComponent<SpriteRenderer>();
        renderBlur = BackBlur.GetComponent<SpriteRenderer>();
    }
    
    // Update is called once per frame
    void Update () {

        if (ButDiary.diary1 == true)
        {
            renderListIcon.enabled = false;
            listOn.enabled = false;
        }

        if (Input.GetMouseButtonDown(0))//если кнопка ЛКМ нажата, то
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            if (listOn.Raycast(ray, out hit, 100f)) //если раз луч отправленнный из мышки попадает в collider объекта - на котором висит скрипт, то :
            {
                // The bible and hall colliders stay off while the page is open; PosterOff turns
                // them back on.
                bibleCol.enabled = false;

                Inventory.diaryinv = true;

                listOn.enabled = false;
                renderListIcon.enabled = false;
                BackColid.enabled = false;
                GameObject.Find("Inventory").BroadcastMessage("showDiary1", SendMessageOptions.DontRequireReceiver);
                listText = 1;
                Inventory.showInventory = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                ButDiary.diary1 = true;
                StartCoroutine ("Poster");//вызываем корутину, в которой спокойно можно указать длительность между действиями посредством улучшенного таймера.
                AudioSource load = GetComponent<AudioSource>();
                load.Play();
            }
        }
    }

    void hideDiary()
    {
        GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
        listText = listText + 1;
        StartCoroutine("PosterOff");
        AudioSource load = GetComponent<AudioSource>();
        load.Play();
    }

    /// <summary>
    /// The same fade as in LeftMapColid: alpha rises from 0 by 0.05 per step while it is below 0.8.
    /// </summary>
    IEnumerator Poster()
    {
        float time = 0;
        while (time < 0.8f)
        {
            yield return new WaitForSeconds (0.0005f);
            renderBlur.color = new Color(1, 1, 1, time);
            time = time + 0.05f;
        }
    }

     IEnumerator PosterOff()
    {
        float time = 0.8f;
        while (time > 0)
        {
            yield return new WaitForSeconds (0.0005f);
            renderBlur.color = new Color(1, 1, 1, time);
            time = time - 0.05f;
        }
        // The same rule as in LeftMapColid: the bible returns only after the worm is dead and
        // before the gun is loaded.
        if (Inventory.gunActive == false && AtticStolbs.WormDead == true)
        {
            bibleCol.enabled = true;
        }
        // The hall collider comes back half a second after the fade ends, not when it ends.
        yield return new WaitForSeconds(0.5f);
        BackColid.enabled = true;
    }
}
