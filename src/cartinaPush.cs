/*
 * Handles clicks on a crooked picture when no inventory button is selected. The first click shows
 * its description; the next click starts cartinDown, which animates the "AnchorPic" object
 * falling, sets the static cartdown flag and disables this collider. Because cartdown is static,
 * Start puts the picture straight at its fallen spot when the scene is reloaded.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class cartinaPush : MonoBehaviour {

	/// <summary>
	/// 0 before the first look, 1 after the description, 3 once the fall starts.
	/// </summary>
	private int cartinText=0;
	public static bool cartdown=false;
	private BoxCollider cartinColid;
	private GameObject cart;
	private AudioSource anchorAud;
	private BoxCollider PictureCol;

	void  Start (){
		cartinColid=(BoxCollider)GetComponent("BoxCollider");
		cart=GameObject.Find("AnchorPic");
		anchorAud=(AudioSource)cart.GetComponent("AudioSource");
		// Same resting point the cartinDown animation ends at.
		if(cartdown) cart.transform.position=new Vector3(0.12f, -0.2299f, 0);
	}

	void  Update (){
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hitshairson;
			Ray rayshairson=Camera.main.ScreenPointToRay(Input.mousePosition);
			if(cartinColid.Raycast(rayshairson , out hitshairson , 100.0f)  &&  !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 &&!Inventory.buttonInv4 ){
				// This check comes before the block that sets cartinText to 1, so one click cannot
				// both describe and drop the picture.
				if(cartinText==1){
					StartCoroutine("cartinDown");
					if(Inventory.lang==1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы едва касаетесь картины — она с грохотом валится на пол, открывая взору старинный сейф.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You touch the frame and the picture falls down. You see an old safe.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu touches le cadre et la peinture tombe. Tu aperçois un vieux coffre-fort.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie berühren kaum das Bild — Es fällt mit einem Absturz auf den Boden, ein alten Safe enthüllt.", SendMessageOptions.RequireReceiver);
					cartdown=true;
					cartinColid.enabled=false;
				}
				if(cartinText!=1 && !cartdown){
					if(Inventory.lang==1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Реплика картины Иеронима Босха «Увенчание терновым венцом». Висит неровно — хочется поправить.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "This is a replica of Hieronymus Bosch's \"Christ Crowned with Thorns\". It's hanging crookedly, it would be better to fix it.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Il s'agit d'une réplique du \" Couronnement d'épines\" de Jerôme Bosch. Il est accroché de travers, il vaut mieux le remettre droit.", SendMessageOptions.RequireReceiver);
					if(Inventory.lang==4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Replik des Hieronymus Bosch \"Die Dornenkrönung\". Hängende uneben — Sie wollen zu beheben.", SendMessageOptions.RequireReceiver);
					cartinText=1;
				}
			}

		}

	}


	/// <summary>
	/// StartCoroutine runs this up to the first yield at once, so cartinText is already 3 when
	/// Update continues.
	/// </summary>
	IEnumerator  cartinDown (){
		cartinText=3;
		Transform cartin=(Transform)GetComponent("Transform");
			AudioSource audio;
			audio = GetComponent<AudioSource>();
			audio.Play();
		// The waits are far shorter than a frame, so each step effectively advances once per
		// frame.
		yield return new WaitForSeconds(0.005f);
		// The picture tilts 54° (60×0.9) and swings back 18°. The next 30 steps then move it from
		// (0.42, 2.77) by (−0.01, −0.1) each while turning −27°, ending at (0.12, −0.23) with a
		// net turn of 9°.
		for(int i=0; i<60; i++){
			cart.transform.Rotate(0, 0, 0.9f);
			yield return new WaitForSeconds(0.00005f);
		}
		for(int i=0; i<20; i++){
			cart.transform.Rotate(0, 0, -0.9f);
			yield return new WaitForSeconds(0.00005f);
		}
		float x=0.42f;
		float y=2.77f;
		for(int i=0; i<30; i++){
			cart.transform.position=new Vector3(x, y, 0);
			cart.transform.Rotate(0, 0, -0.9f);
			yield return new WaitForSeconds(0.0000002f);
			x=x-0.01f;
			y=y-0.1f;
		}
		anchorAud.Play();
		// A small bounce: the picture rises 0.2 while the last 9° are taken off, bringing the net
		// turn to zero.
		for(int i=0; i<10; i++){
			cart.transform.position=new Vector3(x, y, 0);
			cart.transform.Rotate(0, 0, -0.9f);
			yield return new WaitForSeconds(0.0000002f);
			y=y+0.02f;
		}

		// These two loops drop the picture back to (0.12, −0.23) and wobble this object, not the
		// picture, by −9° and back.
		for(int i=0; i<10; i++){
			cart.transform.position=new Vector3(x, y, 0);
			cartin.transform.Rotate(0, 0, -0.9f);
			yield return new WaitForSeconds(0.0000002f);
			y=y-0.02f;
		}
		for(int i=0; i<10; i++){
			cart.transform.position=new Vector3(x, y, 0);
			cartin.transform.Rotate(0, 0, 0.9f);
			yield return new WaitForSeconds(0.0000002f);
		}
	}
}
