/*
 * Runs a timed basement encounter. On start it fades out and removes the forest ambience, then a
 * scripted sequence plays a sound, shows narration and plays three footstep sounds before setting
 * deadScane2.dead. Until that flag is set, clicking the figure while Inventory.buttonInv1 is set
 * and WhiteIn.kill is clear swaps it for its death sprite, stops the sequence and starts Death.
 * After a delay, Death shows closing narration, offers a button for "Scane1" and removes the
 * figure.
 */
using UnityEngine;
using System.Collections;

public class ManBasmentSreamer : MonoBehaviour {

    private GameObject mandeath;
    private GameObject man;
    private SpriteRenderer mansprite;
    private SpriteRenderer render;
    private BoxCollider coliderMan;

    /// <summary>
    /// Both coroutines are started by name so that Update can later end Screamer with
    /// StopCoroutine("Screamer"), which only stops coroutines started with a string. AudOff and
    /// Screamer run side by side, and the component lookups throw if "deathman" or "man" is
    /// missing.
    /// </summary>
    void Start () {
        StartCoroutine ("AudOff");
        mandeath = GameObject.Find("deathman");
        man = GameObject.Find("man");
        coliderMan = man.GetComponent<BoxCollider>();
        render = mandeath.GetComponent<SpriteRenderer>(); 
        mansprite = man.GetComponent<SpriteRenderer>(); 
        StartCoroutine("Screamer");
    }
        
    IEnumerator AudOff (){ 
        // When no ambience object exists, this does nothing. Otherwise the volume drops by 0.02
        // every 0.05 s from 1, about 50 steps or roughly 2.5 seconds, before the object is
        // destroyed.
        if (GameObject.Find ("forest_ambience") != null) {
            GameObject del = GameObject.Find ("forest_ambience");
            AudioSource delaud = del.GetComponent<AudioSource> ();
            for (float i = 1f; i > 0f; i -= 0.02f) {
                delaud.volume = i;
                yield return new WaitForSeconds (0.05f);
            }
            Destroy(del);
        }
    }
        
    IEnumerator Screamer()
    {
        // The scripted approach takes 2 + 4 + 2.1 + 3.8 = 11.9 seconds before deadScane2.dead is
        // set. A successful click in Update can cut it short at any point.
        yield return new WaitForSeconds (2f);
		GameObject.Find ("9").GetComponent<AudioSource> ().Play ();
		// Inventory.lang selects the narration: 1 Russian, 2 English, 3 French, 4 German. Any
		// other value sends no text.
		if (Inventory.lang == 1) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "В проходе вы видите очертания человека. Фигура медленно двигается в вашу сторону. Похоже, это тот самый мужчина из леса. Вас охватывает ужас при звуке его шагов.", SendMessageOptions.DontRequireReceiver);
		} 
		if (Inventory.lang == 2) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You see a silhouette that has appeared at the end of the pathway. You think you've seen it before. It's the dark man! He is coming at you.", SendMessageOptions.DontRequireReceiver);
		} 
		if (Inventory.lang == 3) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu vois une silhouette qui apparaît au bout du sentier. Tu penses l'avoir déjà aperçu avant. C'est l'homme sombre ! Il vient vers toi.", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 4) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "In der Passage sehen Sie die Umrisse einer Person. Die Figur bewegt sich langsam in Ihre Richtung. Es scheint, dass dies der Mann des Waldes ist. Sie sind in Terror beim Klang seiner Schritte.", SendMessageOptions.DontRequireReceiver);
		}

        yield return new WaitForSeconds (4f);
		GameObject.Find ("Steps").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2.1f);
		GameObject.Find ("Steps").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3.8f);
		GameObject.Find ("Steps").GetComponent<AudioSource> ().Play ();
		GetComponent<AudioSource> ().Play ();
		// Once this flag is true, Update ignores all clicks, so the figure can no longer be
		// struck.
		deadScane2.dead = true;
    }

    void Update () {
		// Only a left click whose camera ray hits the figure's collider within 100 units counts,
		// and only while buttonInv1 is set and WhiteIn.kill is clear.
		if (deadScane2.dead == false) {
			if (Input.GetMouseButtonDown (0)) {
				RaycastHit hit;
				Ray MyRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (coliderMan.Raycast (MyRay, out hit, 100)) {
					if (Inventory.buttonInv1 == true && WhiteIn.kill == false) {			
						// Disabling the collider and clearing buttonInv1 stop a second click from
						// rerunning this branch. Stopping Screamer keeps deadScane2.dead false.
						coliderMan.enabled = false;
						mansprite.enabled = false; 
						render.enabled = true;  
						GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
						GameObject.Find ("man").GetComponent<Animation> ().Stop ();
						StopCoroutine ("Screamer");
						Inventory.buttonInv1 = false;
						Inventory.showInventory = false;
						crestHit.crestInventory = false;
						GameObject.Find ("deathman").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("deathman").GetComponent<Animation> ().Play ();
						StartCoroutine ("Death");
					}
				}
			}
		}
    } 

    IEnumerator Death() {
        // Waits 4.15 seconds after the death sound and animation start before the result text
        // appears.
        yield return new WaitForSeconds (4.15f);
		object[] butArgs = new object[2];
		if (Inventory.lang == 1) {
			butArgs[0] = "Выйти из подвала";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы вытаскиваете старый крест и пытаетесь ударить им мужчину. Успех! Крест входит в силуэт как в кусок масла. Мужчина издает душераздирающий крик и растворяется на ваших глазах.", SendMessageOptions.DontRequireReceiver);
		} 
		if (Inventory.lang == 2) {
			butArgs[0] = "Leave the basement";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You take out the old crucifix and hit the dark man with it. Success! He screams in agony and slowly disappears. What was that thing?!", SendMessageOptions.DontRequireReceiver);
		} 
		if (Inventory.lang == 3) {
			butArgs[0] = "Quitter le sous-sol";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu prends le vieux crucifix et frappes l'homme avec. Réussite totale ! Il hurle à l'agonie et disparaît lentement. Quelle était cette chose?", SendMessageOptions.DontRequireReceiver);
		} 
		if (Inventory.lang == 4) {
			butArgs[0] = "Raus aus dem Keller";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie ziehen das alte Kreuz heraus und hit man. Erfolg! Das Kreuz kommt in der Silhouette wie in einem Stück Butter. Man veröffentlicht einen markerschütternden Schrei und verschwindet vor unseren Augen.", SendMessageOptions.DontRequireReceiver);
		}
		// showBut3 receives a two-element array holding the localized label and the scene name
		// "Scane1".
		butArgs[1] = "Scane1";
		GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut3", butArgs, SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("MenuBut").BroadcastMessage ("onBag", SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("9").GetComponent<BoxCollider> ().enabled = true;
		// The figure is destroyed only after the text and button are shown and the collider on "9"
		// is re-enabled.
		Destroy(GameObject.Find ("man"));
    }
}
