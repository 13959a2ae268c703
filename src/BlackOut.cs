/*
 * On start, fades the Fon image from opaque black to clear in 0.04 alpha steps, one every 0.015 s.
 * Black and BlackLong run the reverse fade; BlackLong uses 0.1 s steps, about 2.6 s in all.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class BlackOut : MonoBehaviour
{
	void Start ()
	{
		StartCoroutine ("White");
	}

	IEnumerator White ()
	{
		for (float i = 1.0f; i > -0.04f; i -= 0.04f) {
			GameObject.Find("Fon").GetComponent<Image>().color = new Color(0f, 0f, 0f, i);
			yield return new WaitForSeconds (0.015f);
		}
	}
	
	IEnumerator Black ()
	{
		for (float i = 0.0f; i < 1.04f; i += 0.04f) {
			GameObject.Find("Fon").GetComponent<Image>().color = new Color(0f, 0f, 0f, i);
			yield return new WaitForSeconds (0.015f);
		}
	}
	
	IEnumerator BlackLong ()
	{
		for (float i = 0.0f; i < 1.04f; i += 0.04f) {
			GameObject.Find("Fon").GetComponent<Image>().color = new Color(0f, 0f, 0f, i);
			yield return new WaitForSeconds (0.1f);
		}
	}
}
