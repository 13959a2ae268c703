/*
 * Toggles a close-up of a poster. Clicking this object's collider shows the poster sprite, fades
 * in a dark overlay and shows descriptive narration. Clicking the shown poster hides it, fades the
 * overlay out and offers a button leading to "Scane12". The object's own collider and the poster's
 * collider are kept in opposite states, so only one of them answers clicks at a time. Start caches
 * the "poster" and "dark" objects, which Update and both fades use.
 */
using UnityEngine;
using System.Collections;

public class PosterColid : MonoBehaviour {
    private BoxCollider posterOff;
    private GameObject posterObj, posterBlur;
    private SpriteRenderer render, renderBlur;

    void Start () {
        posterObj = GameObject.Find("poster");
        posterBlur = GameObject.Find ("dark");
        posterOff = posterObj.GetComponent<BoxCollider>();
        render = posterObj.GetComponent<SpriteRenderer>();
        renderBlur = posterBlur.GetComponent<SpriteRenderer>();
    }

    void Update () {
        if (Input.GetMouseButtonDown(0)) {
            RaycastHit hit;
            // Both tests use a ray from the main camera through the mouse position, limited to 100
            // units.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The poster collider enabled here is not tested on the same click: the close below
            // is an else.
            if (GetComponent<BoxCollider>().Raycast(ray, out hit, 100)) {
                render.enabled = true;
                posterOff.enabled = true;
                GetComponent<BoxCollider>().enabled = false;
                StartCoroutine("Poster");
				// Inventory.lang 1 to 4 picks the narration language, and other values show no
				// text.
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Фотография семьи владельца этого дома, по всей видимости — гостиницы. Все лица, кроме лица мальчика, запятнаны. Лицо мальца кажется вам знакомым.", SendMessageOptions.DontRequireReceiver);
				} 
				if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "This is a family photo. Looks like this house is some kind of hotel. The faces seem to be smudged, except for one, a boy's. It looks familiar.", SendMessageOptions.DontRequireReceiver);
				} 
				if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "C'est une photo de famille. La maison ressemble à une sorte d'hôtel. Les visages semblent abîmés, mais tu peux clairement voir le visage du garçon. Elle te semble familière.", SendMessageOptions.DontRequireReceiver);
				} 
				if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Foto von der Familie des Besitzers des Hauses, scheinbar — Hotel. Alle Personen, außer dem Gesicht Junge, verdorben. Das Gesicht des Jungen scheint Ihnen vertraut.", SendMessageOptions.DontRequireReceiver);
				}
            }
            else if (posterOff.Raycast(ray, out hit, 100)) {
                // Restoring this object's collider lets the poster be opened again on a later
                // click.
                render.enabled = false;
                posterOff.enabled = false;
                GetComponent<BoxCollider>().enabled = true;
                StartCoroutine("PosterOff");
				// The button array holds the localized label and the scene name "Scane12", which
				// is passed to showBut4.
				object[] butArgs = new object[2];
				if (Inventory.lang == 1) {
					butArgs[0] = "Пройти дальше";
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Теперь в проходе никого нет, только темнота. Видимо у вас нет другого выбора.", SendMessageOptions.DontRequireReceiver);
				} 
				if (Inventory.lang == 2) {
					butArgs[0] = "Go Forth";
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "There are no obstacles now, the path is clear.", SendMessageOptions.DontRequireReceiver);
				} 
				if (Inventory.lang == 3) {
					butArgs[0] = "Aller tout droit";
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Il n'y a plus d'obstacles maintenant, la voie est libre.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4) {
					butArgs[0] = "Gehen weiter";
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Jetzt gibt es keine ein Durchgang, nur Dunkelheit. Anscheinend haben Sie keine andere Wahl.", SendMessageOptions.DontRequireReceiver);
				}
				butArgs[1] = "Scane12";
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", butArgs, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    IEnumerator Poster (){
        // Alpha rises in 0.05 steps from 0 to 0.75, which is 16 steps. The tiny wait makes each
        // step last about one frame, so the fade finishes in a fraction of a second.
        for (float i = 0f; i < 0.8f; i += 0.05f) {
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1f, 1f, 1f, i);
        }		
	}

    IEnumerator PosterOff() {
        // Mirrors Poster. Alpha falls from 0.8 in 0.05 steps for about 16 frames, and the last
        // value set is near 0.05 rather than exactly 0.
        for (float i = 0.8f; i > 0f; i -= 0.05f) {
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1f, 1f, 1f, i);
        }		
	}
}
