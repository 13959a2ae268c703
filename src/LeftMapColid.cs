/*
 * Runs the close-ups on the left side of the hall: this object's own sprite, opened from the hall
 * collider, and, once AtticStolbs.WormDead is set, a bible that holds a bullet. Update builds one
 * ray per left click and tests it against each collider in turn. Which steps can fire depends on
 * which colliders are enabled, and the coroutines switch them on only when each fade or wait ends.
 * The sprite on the object named dark is the backdrop: its alpha is raised toward 0.8 when a
 * close-up opens and lowered when it closes.
 */
using UnityEngine;
using System.Collections;

public class LeftMapColid : MonoBehaviour {

    BoxCollider LeftMapColider;
    BoxCollider ListColid;
    SpriteRenderer renderBlur;
    SpriteRenderer ListRender;
     
    GameObject BackBlur;
    GameObject Back;

    GameObject listObj;

    /// <summary>
    /// The three steps of the bible scene: bible_1 opens it, bib_1 opens the closed book, and
    /// bullet_saint takes the bullet.
    /// </summary>
    BoxCollider bibleCol;
    BoxCollider bibleCloseCol;
    BoxCollider BulletCol;

    SpriteRenderer bibleRen;
    SpriteRenderer bibleCloseRen;
    SpriteRenderer bibleOpenRen;
    SpriteRenderer BulletRen;

    // Use this for initialization
    void Start () 
    {
        listObj = GameObject.Find ("list");
        ListColid = listObj.GetComponent<BoxCollider>();
        ListRender = listObj.GetComponent<SpriteRenderer>();

        BackBlur = GameObject.Find("dark");
        Back = GameObject.Find ("hall");
        renderBlur = BackBlur.GetComponent<SpriteRenderer>();
        LeftMapColider = Back.GetComponent<BoxCollider>();

        bibleCol = GameObject.Find ("bible_1").GetComponent<BoxCollider>();
        bibleCloseCol = GameObject.Find ("bib_1").GetComponent<BoxCollider>();
        BulletCol = GameObject.Find ("bullet_saint").GetComponent<BoxCollider>();

        bibleRen = GameObject.Find ("bible_1").GetComponent<SpriteRenderer>();
        bibleCloseRen = GameObject.Find ("bib_1").GetComponent<SpriteRenderer>();
        bibleOpenRen = GameObject.Find ("bib_2").GetComponent<SpriteRenderer>();
        BulletRen = GameObject.Find ("bullet_saint").GetComponent<SpriteRenderer>();

        // The bible appears only after the worm is dead, and it is clickable only while the gun
        // has not been loaded.
        if (AtticStolbs.WormDead == true)
        {
            bibleRen.enabled = true;
            if (Inventory.gunActive == false)
            {
                bibleCol.enabled = true;
            }
        }
    }

    // Update is called once per frame
    void Update () 
    {
        if (Input.GetMouseButtonDown(0))//если кнопка ЛКМ нажата, то
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

            // Each of the five tests runs on every click and none stops the others. A collider
            // enabled by a coroutine joins only after that coroutine's wait.
            if (bibleCol.Raycast(ray, out hit, 100f))
            {
                LeftMapColider.enabled = false;
                ListColid.enabled = false;
                ListColid.enabled = false;
                bibleCol.enabled = false;
                bibleCloseRen.enabled = true;
                // Fades the backdrop in, then makes the closed book clickable. The controls and
                // inventory are hidden meanwhile.
                StartCoroutine("Poster2");
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                Inventory.showInventory = false;
            }
            if (bibleCloseCol.Raycast(ray, out hit, 100f))
            {
                bibleCloseCol.enabled = false;
                bibleCloseRen.enabled = false;
                bibleOpenRen.enabled = true;
                BulletRen.enabled = true;
                // The bullet becomes clickable half a second later, through Time.
                StartCoroutine("Time");
            }
            if (BulletCol.Raycast(ray, out hit, 100f))
            {
                AudioSource load = GameObject.Find("bullet_saint").GetComponent<AudioSource>();
                load.Play();

                // Puts the hall counter past 1, so the next ButHall.Right raises it to 91 and
                // shows the stairs text instead of the running figure.
                ButHall.hallText = 90;

                BulletCol.enabled = false;
                BulletRen.enabled = false;

                // Once the gun is loaded, the bible is not offered again, because Start and
                // PosterOff both require gunActive to be false.
                Inventory.gunActive = true;
                StartCoroutine("PosterOff2");
            }
            if (LeftMapColider.Raycast(ray, out hit, 100f))
            {
                bibleCol.enabled = false;
                LeftMapColider.enabled = false;
                ListColid.enabled = false;
                ListRender.enabled = false;

                // Shows this object's sprite as the close-up. Its collider, which closes it, is
                // enabled only when Poster ends.
                gameObject.GetComponent<SpriteRenderer>().enabled = true;

                StartCoroutine ("Poster");//вызываем корутину, в которой спокойно можно указать длительность между действиями посредством улучшенного таймера. 
                
                Inventory.showInventory = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
            }
            // Checked last, so re-enabling the hall collider here cannot reopen the close-up on
            // the same click.
            if (GetComponent<BoxCollider>().Raycast(ray, out hit, 100f)) //если раз луч отправленнный из мышки попадает в collider объекта - на котором висит скрипт, то :
            {
                GetComponent<BoxCollider>().enabled = false;
                LeftMapColider.enabled = true;
                gameObject.GetComponent<SpriteRenderer>().enabled = false;

                // The list object comes back only while the diary has not been taken into the
                // inventory.
                if (Inventory.diaryinv == false)
                {
                    ListRender.enabled = true;
                    ListColid.enabled = true;
                }

                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
                StartCoroutine("PosterOff");//вызываем корутину, в которой спокойно можно указать длительность между действиями посредством улучшенного таймера.
            }
        }
    }

    /// <summary>
    /// Raises the backdrop alpha from 0 in steps of 0.05 while it is below 0.8. A 0.0005 s wait is
    /// shorter than a frame, so each step takes about one frame and the fade lasts roughly 16
    /// frames.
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
        GetComponent<BoxCollider>().enabled = true;
    }

    IEnumerator Poster2()
    {
        float time = 0;
        while (time < 0.8f)
        {
            yield return new WaitForSeconds (0.0005f);
            renderBlur.color = new Color(1, 1, 1, time);
            time = time + 0.05f;
        }
        bibleCloseCol.enabled = true;
    }

    /// <summary>
    /// Lowers the alpha from 0.8 in the same steps, then offers the bible again under the same rule
    /// as Start.
    /// </summary>
    IEnumerator PosterOff()
    {

        float time = 0.8f;
        while (time > 0)
        {
            yield return new WaitForSeconds (0.0005f);
            renderBlur.color = new Color(1, 1, 1, time);
            time = time - 0.05f;
        }
        
        if (Inventory.gunActive == false && AtticStolbs.WormDead == true)
        {
            bibleCol.enabled = true;
        }
    }

    /// <summary>
    /// Keeps the open book on screen for one second before hiding it and fading out. The hall
    /// collider comes back only after the fade.
    /// </summary>
    IEnumerator PosterOff2()
    {
        yield return new WaitForSeconds (1);
        bibleOpenRen.enabled = false;
        float time = 0.8f;
        while (time > 0)
        {
            yield return new WaitForSeconds (0.0005f);
            renderBlur.color = new Color(1, 1, 1, time);
            time = time - 0.05f;
        }
        LeftMapColider.enabled = true;
        // As when the poster closes, the diary page comes back only if it has not been picked up.
        if (Inventory.diaryinv == false)
        {
            ListColid.enabled = true;
        }
        if (Inventory.lang == 1)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы уже по привычке заряжаете револьвер, в этом проклятом доме нельзя ходить с пустым барабаном.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You load a bullet into the gun. You just can’t walk around with an empty barrel in this place.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu recharges ton arme d'une balle. Tu ne peux juste pas te permettre de marcher avec une arme vide dans cet endroit.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie bereits gewohnheitsmäßig laden die Waffe — in diesem verdammten Haus kann nicht mit einer leeren Trommel gehen.", SendMessageOptions.DontRequireReceiver);
        }
        GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Started only after the closed book is clicked, to delay the bullet's collider.
    /// </summary>
    IEnumerator Time () {//вызываем корутину, в которой спокойно можно указать длительность между действиями посредством улучшенного таймера.
        yield return new WaitForSeconds (0.5f);
        BulletCol.enabled = true;
    }
}
