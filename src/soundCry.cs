using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class soundCry : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Keeps this object alive when scenes load.
		DontDestroyOnLoad (this);
	
	}
	
}
