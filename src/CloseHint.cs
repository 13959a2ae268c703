/*
 * When the Button on this object is clicked, it destroys its own game object.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseHint : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(delegate
        {
            closeHint();
        });
    }

    void closeHint()
    {
        Destroy(gameObject);
    }
	
	
}
