using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsInitializer : MonoBehaviour {

	[SerializeField] bool testMode;

	[SerializeField] string androidGameId = "YOUR_ANDROID_GAME_ID";
	[SerializeField] string iosGameId = "YOUR_IOS_GAME_ID";
	
	// Use this for initialization
	void Start () {

			string gameId = null;
			// An iPhone uses the iOS id, every other platform the Android id.
			gameId = (Application.platform == RuntimePlatform.IPhonePlayer) ? iosGameId : androidGameId;
			
			// Initialize runs only on supported platforms and only once, even when several scenes
			// include this object.
			if (Advertisement.isSupported && !Advertisement.isInitialized) {
				Advertisement.Initialize(gameId, testMode);

			}


		
	}
	

}
