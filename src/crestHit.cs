/*
 * Runs the pram scene's crucifix. Clicking the crucifix takes it into the inventory, fades the
 * crying out and lifts the sprite away. Clicking the carriage with the right slot selected puts it
 * back, fades the crying in and lowers the sprite. Public static flags carry this state across
 * scene loads and are shared with other scripts; for example, CrestDrop clears crestInventory. The
 * own collider and the carriage 1 collider are switched in turns, each re-enabled when the
 * opposite animation ends.
 */
using UnityEngine;
using System.Collections;

public class crestHit : MonoBehaviour {
    public static bool crestInventory;
    public static bool crestVisible; 
    public static bool girlVisible; 
    public static bool textBaby;
    public static bool soundCry2;
    Vector3 newPosition;
    public static bool trigerCrest1 = true; 
    public static bool scane2text;
    public static bool scane3text;
  
    // Use this for initialization
    void Start () {

        // Once the doll has been placed this object is removed. Destroy takes effect at the end of
        // the frame, so the lines below still run, and the branch below also tests putingDoll.
        if (Inventory.putingDoll) { DestroyObject(gameObject); }

        // soundCry2 is set once the crucifix has been taken, so reloading the scene after that
        // leaves the crying silent.
        if (!soundCry2) {
            AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource>();
            audio.volume = 1;
            audio.Play();
        }
        // Rebuilds the carried state on reload: the crucifix is hidden and unclickable, and the
        // carriage accepts it back.
        if (crestInventory && !Inventory.putingDoll) {
            GetComponent<BoxCollider>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("carriage 1").GetComponent<BoxCollider>().enabled = true;
        }
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
         
            if (GetComponent<BoxCollider>().Raycast(ray, out  hit, 100f)) {
                // Taking works only while slot 1 is not selected, so a click meant to use an item
                // does not pick the crucifix up.
                if (!Inventory.buttonInv1){
                    GameObject.Find("beg").GetComponent<AudioSource>().Play();
                    GetComponent<BoxCollider>().enabled = false;
                    soundCry2 = true;
                    StartCoroutine("CryOff");
                    StartCoroutine("HideCrest");
                    crestInventory = true;
                    if (Inventory.lang == 1) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Из коляски вы забрали ржавое распятие — жуткий плач прекратился.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 2) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You took a rusted crucifix from the pram. The crying has stopped.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 3) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu enlèves un crucifix rouillé du landau, les pleurs se sont arrêtés.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 4) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie nahm aus dem Wagen rostigen Kruzifix — Ein unheimliches Heulen aufgehört.", SendMessageOptions.DontRequireReceiver); }
                    
                } 
              }
            if (GameObject.Find("carriage 1").GetComponent<BoxCollider>().Raycast(ray, out  hit, 100f)){    
                // The slot that must be selected depends on the doll: slot 1 without it, slot 2
                // while dollInventory is set.
                if ((Inventory.buttonInv1 && !Inventory.dollInventory) || (Inventory.buttonInv2 && Inventory.dollInventory))
                {
                    GetComponent<AudioSource>().Play();
                    GameObject.Find("carriage 1").GetComponent<BoxCollider>().enabled = false;
                    // Cleared so that ShowCrest runs its fade-in; left true, ShowCrest would skip
                    // straight to re-enabling the collider.
                    crestVisible = false;
                    StartCoroutine("ShowCrest");
                    StartCoroutine("CryOn");
                    crestInventory = false;
                    Inventory.buttonInv1 = false;
                    Inventory.buttonInv2 = false;
                    textBaby = false;
                    if (Inventory.lang == 1) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Положив крест на место, вы услышали скрип двери. По вашему телу прокатилась волна мурашек.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 2) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You hear a door squeak after putting the crucifix back. It sends chills down your spine.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 3) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu entends une porte grincer après avoir remis le crucifix à sa place. Des frissons te parcourent l'échine.", SendMessageOptions.DontRequireReceiver); }
                    if (Inventory.lang == 4) { GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Putting anstelle ein Kruzifix, hören Sie einen quietschende Tür. Eine Welle von Schüttelfrost gefegt durch Ihren Körper.", SendMessageOptions.DontRequireReceiver); }
                    
                }

            }


        }
	}

    /// <summary>
    /// Lowers the crying volume by 0.1 every 0.05 s, about 0.5 s in all. The final line pins it at
    /// exactly 0 wherever the float steps stop.
    /// </summary>
    IEnumerator CryOff() {
        AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource>();
        
        for (float i = 1f; i > 0; i -=0.1f)
        {
            audio.volume = i;
            yield return new WaitForSeconds(.05f);
        }
        audio.volume = 0;
    }

    /// <summary>
    /// Reverse of CryOff: the volume rises from 0 to about 1 in 0.1 steps, then is pinned at 1.
    /// </summary>
    IEnumerator CryOn()
    {
        AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource>();

        for (float i = 0f; i < 1.1f; i += 0.1f)
        {
            audio.volume = i;
            yield return new WaitForSeconds(.05f);
        }
        audio.volume = 1;
    }



    /// <summary>
    /// Fades the Crest-tagged sprite in over about 20 steps of 0.04 s while moving it down 0.023
    /// per step from y 0.877. The last position set is 0.877 - 19 × 0.023 = 0.44, the start point
    /// of HideCrest. This collider is re-enabled only after the animation, so the crucifix can be
    /// taken again only then.
    /// </summary>
    IEnumerator ShowCrest () {
        GameObject crestObj = GameObject.FindWithTag("Crest");

        if (!crestVisible) {
            SpriteRenderer inviscrest = crestObj.GetComponent<SpriteRenderer>();
            inviscrest.enabled = true;
            float b = 0.877f;

            inviscrest.color = new Color(1f, 1f, 1f, 0f);
            for (float t = 0f; t < 1; t += 0.05f){
                        
            inviscrest.color = new Color(1, 1, 1, t);
            yield return new WaitForSeconds(.04f);
            crestObj.transform.position = new Vector3(-1.19f, b, 0f);
            b -= 0.023f;
            }
        }
        scane2text = true;
        scane3text = true;
        GetComponent<BoxCollider>().enabled = true;

    }

    /// <summary>
    /// Opposite of ShowCrest: alpha falls from 1 by 0.05 per step while y rises from 0.44 by 0.023,
    /// ending near 0.877. The carriage collider opens only once the crucifix is gone.
    /// </summary>
    IEnumerator HideCrest() {
        
        textBaby = true;  
        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();
        GameObject crestObj = GameObject.FindWithTag("Crest");
        SpriteRenderer renderer = crestObj.GetComponent<SpriteRenderer>();
        renderer.color = new Color(1f, 1f, 1f, 1f);

        float b = 0.44f;

                for (float t = 1f; t > 0; t -= 0.05f){

            renderer.color = new Color(1, 1, 1, t);

            yield return new WaitForSeconds(.04f);
            crestObj.transform.position = new Vector3(-1.19f, b, 0f);
            b += 0.023f;
                }

        crestVisible = true; 
        GameObject.Find("carriage 1").GetComponent<BoxCollider>().enabled = true;
    }

}
