/*
 * Handles the crucifix that can be lost in the well and fished out again. Update turns left clicks
 * into raycasts against two colliders. A click on the well sphere drops the crucifix when it is
 * selected from the inventory. A click on the crest box retrieves it with the combination item, or
 * shows hint text for the rope and hook. The static crestDrop flag and the enabled state of the
 * two colliders record which side is active, and Start restores that state when the scene loads
 * again.
 */
using UnityEngine;
using System.Collections;

public class CrestDrop : MonoBehaviour {

    /// <summary>
    /// Sphere collider on the object named "6"; clicks on it drop the crucifix.
    /// </summary>
    SphereCollider wellcolid;
    BoxCollider Crest;
    SpriteRenderer render;
    /// <summary>
    /// Static, so it survives scene reloads. It is true while the crucifix lies in the well, and
    /// Start reads it to rebuild that look.
    /// </summary>
    public static bool crestDrop;

    // Use this for initialization
    void Start () {

        Crest = GetComponent<BoxCollider>();
        wellcolid = GameObject.Find("6").GetComponent<SphereCollider>();
        render = GetComponent<SpriteRenderer>();

        // Restores the end state of CrestVis without the animation. CrestVis ends at alpha 1 and
        // scale 0.6, close to the 0.59 used here.
        if (crestDrop) {
            wellcolid.enabled = false;
            Crest.enabled = true;
            render.color = new Color(1, 1, 1, 1);
            GetComponent<Transform>().localScale = new Vector3(0.59f, 0.59f);
        }

       // Once the key item is held, the well no longer accepts the drop.
       if (Inventory.keyinv) { wellcolid.enabled = false; }
        StartCoroutine("Fade");
	}

    // Update is called once per frame
    void Update () {      
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Collider.Raycast tests only this collider, up to 100 units, and ignores everything
            // else in the scene.
            if (wellcolid.Raycast(ray, out  hit, 100f))
            { 
                // The drop needs slot 1 selected, the crucifix held and no key. Clearing all three
                // slot flags below also stops the crest checks later in this same click from
                // firing, because each of them needs slot 1 or slot 2 set.
                if (Inventory.buttonInv1 && Inventory.crestinv && !Inventory.keyinv)
                {
                    if (Inventory.lang == 1) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь дотянуться крестом до руки и случайно роняете его в воду. Теперь вас не покидает ощущение, что вы совершили ужасную ошибку.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 2) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You're trying to reach the key with a crucifix, and accidentally drop it into the water. You feel like you've made a terrible mistake.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 3) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'atteindre la clé avec le crucifix, mais tu la fais accidentellement tomber dans l'eau. Tu as l'impression d'avoir fait une terrible erreur.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 4) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie ziehen das Kreuz zu den Händen. Versehentlich Sie fallen das Kreuz ins Wasser. Jetzt können Sie das Gefühl nicht los, dass Sie einen schrecklichen Fehler gemacht.", SendMessageOptions.DontRequireReceiver); }

                    StartCoroutine("CrestVis");
                    Inventory.buttonInv1 = false;
                    Inventory.buttonInv2 = false;
                    Inventory.buttonInv3 = false;                   
                    // Hands the crucifix from the carriage script to the well, so crestHit no
                    // longer treats it as carried.
                    crestHit.crestInventory = false;
                    Crest.enabled = true;
                    crestDrop = true;
                    wellcolid.enabled = false;

                        // Each counter drops by one but stops at 0, so a counter already at 0
                        // stays there.
                        if (HangHit.hangNum > 0) { HangHit.hangNum = HangHit.hangNum-1; }
                        if (HookHit.hookNum > 0) { HookHit.hookNum--; }                                  
                }
                
            }
            if (Crest.Raycast(ray, out  hit, 100f))
            {
                // Retrieval needs slot 1 selected while the combination item is held.
                if (Inventory.buttonInv1 && Inventory.combinv)
                {
                    GameObject.Find("KeySound").GetComponent<AudioSource>().Play();
                    // CrestVisOff re-enables the well collider only when its animation ends, so
                    // the well cannot take another drop mid-fade.
                    StartCoroutine("CrestVisOff");
                    crestHit.crestInventory = true;
                    Inventory.buttonInv1 = false;
                    crestDrop = false;
                    Crest.enabled = false;
                    if (Inventory.lang == 1) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Из колодца веет сыростью. Вода плотная и темная, пить ее было бы сомнительной идеей.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 2) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A damp scent is coming from the well. The water is dark and stale. It would not be wise to drink it.", SendMessageOptions.DontRequireReceiver);      }
                    if (Inventory.lang == 3) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une odeur de moisi s'échappe du puits. L'eau est sombre. Il serait sage de ne pas la boire.", SendMessageOptions.DontRequireReceiver);      }
                    if (Inventory.lang == 4) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Von der Brunnenanlage bläst Feuchtigkeit. Dies ist eine zweifelhafte Idee, dass Wasser zu trinken.", SendMessageOptions.DontRequireReceiver);      }
                   
                } 
                      
            }
            if (Crest.Raycast(ray, out  hit, 100f))
            {
                // Hint only: with slot 1 or 2 selected and the rope trigger set, text is shown but
                // no state changes.
                if (Inventory.buttonInv1 || Inventory.buttonInv2) { 
                    if (Inventory.hangtriger) 
                        {
                            if (Inventory.lang == 1) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Веревка достает до руки, но ей никак не подцепить крест. Как вам могло прийти в голову такое — выкинуть крест..", SendMessageOptions.DontRequireReceiver); }
                            if (Inventory.lang == 2) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The rope can reach the crucifix, but it can't hook it. What made you throw the crucifix in there, anyway?", SendMessageOptions.DontRequireReceiver); }
                            if (Inventory.lang == 3) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La corde atteint la clé mais elle ne peut pas accrocher le crucifix. Comment est-ce que tu es arrivé à l'idée de lancer le crucifix?", SendMessageOptions.DontRequireReceiver); }
                            if (Inventory.lang == 4) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das Seil berührt die Hand, aber es nicht das Kreuz greifen. Wie Sie in den Sinn kommen könnte, das Kreuz zu werfen...", SendMessageOptions.DontRequireReceiver); }
                            
                        }
                }
            }
            // Checked independently of the block above. When both hangtriger and hooktriger are
            // set, both texts are broadcast in the same click, the hook one last.
            if (Crest.Raycast(ray, out  hit, 100f))
            {
                if (Inventory.buttonInv1 || Inventory.buttonInv2) { 
                    if (Inventory.hooktriger) 
                        {
                            if (Inventory.lang == 1) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Крюком можно было бы попробовать зацепить крест. Жаль что он коротковат.. Может вам швырнуть в колодец еще что нибудь?", SendMessageOptions.DontRequireReceiver); }
                            if (Inventory.lang == 2) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The hook would do great to pick the crucifix, but it's too short. Maybe you should throw something else in there, hey?", SendMessageOptions.DontRequireReceiver); }
                            if (Inventory.lang == 3) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Un crochet serait parfait pour prendre le crucifix, mais c'est trop court. Peut-être que tu devrais lancer ça autre part, hein?", SendMessageOptions.DontRequireReceiver); }
                            if (Inventory.lang == 4) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Haken könnte versuchen, das Kreuz zu fangen. Schade, dass er ein wenig zu kurz ist ... Kann schleudern in die Brunnenanlage noch etwas ist?", SendMessageOptions.DontRequireReceiver); }
                            
                        }
                }
            }
                 
        
        }
       
    }

    /// <summary>
    /// Fade-in for the drop: 21 steps raise alpha by 0.05 from 0 and shrink the Crest-tagged object
    /// by 0.07 from scale 2, so the last step sets alpha 1 and scale 0.6. Scale goes to the object
    /// found by tag; alpha goes to this object's renderer.
    /// </summary>
    IEnumerator CrestVis()
    {
        float f = 0f;
        float s = 2f;
        GameObject CrestObj = GameObject.FindWithTag("Crest");

                for (int i = 0; i < 21; i++)
                { 
                            CrestObj.transform.localScale = new Vector3(s, s);
                            render.color = new Color(1, 1, 1, f);
                            f += 0.05f;
                            s -= 0.07f;
                            // A 0.0005 s wait is shorter than a frame, so each step takes roughly
                            // one frame.
                            yield return new WaitForSeconds(0.0005f) ;
                            AudioSource audio = GetComponent<AudioSource>();
                            audio.Play();
                }
    }

    /// <summary>
    /// Mirror of CrestVis: over 21 steps alpha goes down by 0.05 from 1 and scale goes up by 0.07
    /// from 0.6, ending near alpha 0 and scale 2.
    /// </summary>
    IEnumerator CrestVisOff()
    {
        float f = 1f;
        float s = 0.6f;
        GameObject CrestObj = GameObject.FindWithTag("Crest");

        for (int i = 0; i < 21; i++)
        {
            CrestObj.transform.localScale = new Vector3(s, s);
            render.color = new Color(1, 1, 1, f);
            f -= 0.05f;
            s += 0.07f;
            yield return new WaitForSeconds(0.0005f);
        }
        // Only now can the well be clicked again for a new drop.
        wellcolid.enabled = true;
    }


    /// <summary>
    /// Sways the crucifix. Each cycle rotates -6 degrees (15 × 0.4), then +12, then -6, so it
    /// swings between -6 and +6 of its start angle and returns to it. A cycle is 60 steps of 0.05
    /// s, about 3 s, so the 100 cycles end after about 300 s.
    /// </summary>
    IEnumerator Fade()
    {
        GameObject CrestObj = GameObject.FindWithTag("Crest");
        for (int y = 0; y < 100; y++)
            {       
                for (int i = 0; i < 15; i++)
                {                
                    CrestObj.transform.Rotate(0, 0, -0.4f);
                    yield return new WaitForSeconds(0.05f);
                }

                for (int i = 0; i < 30; i++)
                {
                    CrestObj.transform.Rotate(0, 0, 0.4f);
                    yield return new WaitForSeconds(0.05f);
                }

                for (int i = 0; i < 15; i++)
                {
                    CrestObj.transform.Rotate(0, 0, -0.4f);
                    yield return new WaitForSeconds(0.05f);
                }
        }
        
    }
}
