/*
 * Makes a clickable doll. A click counts only while Button3's Image is shown; it then plays a
 * sound, fades and lifts the doll before destroying it, sets Inventory.dollInventory and sends a
 * localized pickup text to the control panel. At start the doll removes itself if it was already
 * taken or placed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class DollHit : MonoBehaviour {
SpriteRenderer render;
	// Use this for initialization
	void Start () {
render = GetComponent<SpriteRenderer>();

	
if (Inventory.dollInventory || Inventory.putingDoll){
Destroy (this.gameObject);
}
	}

	
/// <summary>
/// Each of about 20 steps lowers alpha by 0.05 and raises the doll 0.023 units, over roughly 0.8 s.
/// The position is written after each wait, so the first step places it at y -1.59 and the last at
/// about -1.15.
/// </summary>
IEnumerator HideDoll () {
	    render.color = new Color(1, 1, 1, 1);
		float y = -1.59f;
for (float t = 1f; t > 0f; t -= 0.05f){
render.color = new Color(1, 1, 1, t);
yield return new WaitForSeconds (0.04f);
    gameObject.transform.position = new Vector3(4.25f, y, 0f);
y += 0.023f;
}
// Destroying the object also removes its AudioSource, so the pickup sound can only play until this
// point.
yield return new WaitForSeconds (0.55f);
Destroy(this.gameObject);
}

	// Update is called once per frame
	void Update () {
if (Input.GetMouseButtonDown(0)){
RaycastHit hit;
Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
// The hit test runs only against this doll's own box collider, up to 100 units away, and the click
// is ignored unless Button3's Image is enabled.
if (GetComponent<BoxCollider>().Raycast (ray,out hit, 100.0f) && GameObject.Find("Button3").GetComponent<Image>().enabled) {
        // The collider is turned off first so that later clicks don't pick the doll up again while
        // it fades.
        GetComponent<BoxCollider>().enabled = false;
GetComponent<AudioSource>().Play ();
StartCoroutine("HideDoll");
Inventory.dollInventory = true;
if (Inventory.lang == 1){
GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
	"Вы подбираете детскую куклу, она изуродована. Что за люди вырастут из детей, что сотворили с куклой такое.", SendMessageOptions.DontRequireReceiver);
}
if (Inventory.lang == 2){
GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
	"You pick up a mutilated doll. What kind of man would a kid doing such things to toys grow up into?", SendMessageOptions.DontRequireReceiver);
}
if (Inventory.lang == 3){
GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
	"Tu récupères une poupée mutilée. Quel genre d'homme deviendra un enfant qui a fait subir de telles choses à ces jouets?", SendMessageOptions.DontRequireReceiver);
}
if (Inventory.lang == 4){
GameObject.Find("ContrlPanel").BroadcastMessage("changeText",
	"Sie wählen die Puppe nach oben — Puppe entstellt wurde. Welche Kinder aufwachsen, die so die Puppe vermasselt.", SendMessageOptions.DontRequireReceiver);
}	
}
}
	}
}
