using UnityEngine;

using UnityEngine.SceneManagement;

public class Steps : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Needs an AudioSource on the same object; the sound starts once, when the object starts.
		GetComponent<AudioSource>().Play();

	}
}
