/*
 * Puts a scalpel into Inventory when it is clicked, then fades it out as it rises.
 */
using UnityEngine;
using System.Collections;

public class TakeScalpel : MonoBehaviour 
{
	void Start () 
	{	
		// The scalpel is removed if it is already held or PushStomat.ManOpen is set.
		if (Inventory.scalpelInv || PushStomat.ManOpen) 
		Destroy (this.gameObject);
	}

	void Update () 
	{
		var col = GetComponent<BoxCollider> ();

		if (Input.GetMouseButtonDown (0)) 
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			// The click rules match the reel pickup: crestHit.trigerCrest1 must be set, no
			// inventory button flag may be active, and the new item count becomes scalpelNum.
			if (col.Raycast (ray, out hit, 100.0F) && crestHit.trigerCrest1 && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4) 
			{
				Inventory.InvetoryObjNum += 1;
				Inventory.scalpelNum = Inventory.InvetoryObjNum;

				col.enabled = false;
				Inventory.scalpelInv = true;

				StartCoroutine("Fade");

				if(Inventory.lang == 1)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы берете скальпель. Он заржавел, но не потерял остроты.", SendMessageOptions.DontRequireReceiver);
				if(Inventory.lang == 2)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You pick up a scalpel. It's rusty but still sharp.", SendMessageOptions.DontRequireReceiver);
				if(Inventory.lang == 3)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu récupères un scalpel. Il est rouillé mais il peut toujours couper.", SendMessageOptions.DontRequireReceiver);
				if(Inventory.lang == 4)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie nehmen ein Skalpell. Er ist rostig, aber nicht an Schärfe verlieren.", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// trigerCrest1 is off while the sprite fades over about twenty 0.04 s steps and rises from y
	/// -2.98 by 0.023 per step at a fixed x of 6.86, so other pickups wait until this ends.
	/// </summary>
	IEnumerator Fade()
	{	
        crestHit.trigerCrest1 = false;

        var audio = GetComponent<AudioSource>();
        audio.Play();

        var scalpren = GetComponent<SpriteRenderer> ();
		var scalptran = GetComponent<Transform> ();

        scalpren.color = new Color (1f, 1f, 1f, 1f);	
		float scalpy = -2.98f;
		for (float i = 1f; i > 0.0f; i -= 0.05f) 
		{	
			scalpren.color = new Color (1f, 1f, 1f, i);
			yield return new WaitForSeconds (0.04f);

			scalptran.position = new Vector3 ( 6.86f, scalpy, -0.63f);
			scalpy += 0.023f;
		}

        crestHit.trigerCrest1 = true;
    }
}
