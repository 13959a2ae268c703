/*
 * Puts a reel on the bed into Inventory when it is clicked, then fades it out as it rises.
 */
using UnityEngine;
using System.Collections;

public class TakeBobina : MonoBehaviour 
{
	void Start () 
	{	
		// Once any reel has been counted or this one is held, the pickup is removed, so it can be
		// taken only once.
		if (Inventory.bobinaKol > 0 || Inventory.bobinaInv) 
		Destroy (this.gameObject);
	}

	void Update () 
	{
		var col = GetComponent<SphereCollider> ();

		if (Input.GetMouseButtonDown (0)) 
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			// A click counts only when crestHit.trigerCrest1 is set and no inventory button flag
			// is active; the new item count becomes the reel's slot.
			if (col.Raycast (ray, out hit, 100.0F) && crestHit.trigerCrest1 && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4) 
			{
				Inventory.InvetoryObjNum += 1;
				Inventory.bobinaNum = Inventory.InvetoryObjNum;

				col.enabled = false;
				Inventory.bobinaInv = true;

				StartCoroutine("Fade");

				if(Inventory.lang == 1)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы подбираете с кровати старую бобину, интересно что на ней.", SendMessageOptions.DontRequireReceiver);
				if(Inventory.lang == 2)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You pick up an old tape. Looks like it was recorded right here.", SendMessageOptions.DontRequireReceiver);
				if(Inventory.lang == 3)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu récupères une vielle cassette. On dirait qu'elle a été enregistré ici.", SendMessageOptions.DontRequireReceiver);
				if(Inventory.lang == 4)
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie holen die alte Bandrolle mit Bett. Offenbar war es auf diesem Tonbandgerät aufgenommen.", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Turns trigerCrest1 off while the sprite fades over about twenty 0.04 s steps and rises from
	/// y -2.12 by 0.023 per step (about 0.46 in total), then turns it on again.
	/// </summary>
	IEnumerator Fade()
	{	
        crestHit.trigerCrest1 = false;

        var audio = GetComponent<AudioSource>();
        audio.Play();

        var bobinaren = GetComponent<SpriteRenderer> ();
		var bobinatran = GetComponent<Transform> ();

        bobinaren.color = new Color (1f, 1f, 1f, 1f);	
		float Bobinay = -2.12f;
		for (float i = 1f; i > 0.0f; i -= 0.05f) 
		{	
			bobinaren.color = new Color (1f, 1f, 1f, i);
			yield return new WaitForSeconds (0.04f);

			bobinatran.position = new Vector3 ( -1.46f, Bobinay, -0.63f);
			Bobinay += 0.023f;
		}	
        crestHit.trigerCrest1 = true;
    }
}
