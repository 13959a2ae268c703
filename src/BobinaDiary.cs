/*
 * Handles the four tape-reel buttons and their voice recordings. Start localizes the "too far"
 * message by Inventory.lang and caches one button Image and two AudioSources (Rus and Eng) per
 * reel. It shifts the layout on narrow screens and shows as many reel buttons as
 * Inventory.bobinaKol counts. When Inventory.levelnumber is 15, each BobinaNMet handler toggles
 * its own reel between Play and Pause, stops the other three in the current language, and clears
 * their flags through the shared play fields. At any other level, the handlers only start the Text
 * coroutine, which flashes the warning.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BobinaDiary : MonoBehaviour 
{
    /// <summary>
    /// One flag per reel, meaning its current-language source was last told to Play. At level 15
    /// every handler clears the other three flags, so at most one is true afterwards.
    /// </summary>
    bool play1 = false;
 	bool play2 = false;
 	bool play3 = false;
    bool play4 = false;

    Image Bobina1Img;
	Image Bobina2Img;
	Image Bobina3Img;
	Image Bobina4Img;

	GameObject bobina1Rus;
	GameObject bobina2Rus;
	GameObject bobina3Rus;
	GameObject bobina4Rus;

	GameObject bobina1Eng;
	GameObject bobina2Eng;
	GameObject bobina3Eng;
	GameObject bobina4Eng;

	/// <summary>
	/// Each reel has two sources. Inventory.lang 1 selects the Rus one and every other value,
	/// including 3 and 4, selects the Eng one.
	/// </summary>
	AudioSource bobina1RusAud;
	AudioSource bobina2RusAud;
	AudioSource bobina3RusAud;
	AudioSource bobina4RusAud;

	AudioSource bobina1EngAud;
	AudioSource bobina2EngAud;
	AudioSource bobina3EngAud;
	AudioSource bobina4EngAud;

	Text ToFarText;

	void Start ()
	{
		// GameObject.Find only returns active objects, so every name looked up here must be active
		// when the scene starts. A lang value outside 1–4 leaves the label with its scene text.
		ToFarText = GameObject.Find ("ToFarText").GetComponent<Text> ();
		if (Inventory.lang == 1) 
		{
			ToFarText.text = "Вы слишком далеко от проигравателя!";
		}
		if (Inventory.lang == 2) 
		{
			ToFarText.text = "You're too far away from the recorder!";
		}
		if (Inventory.lang == 3) 
		{
			ToFarText.text = "Tu es trop loin de l'enregistrement!";
		}
		if (Inventory.lang == 4) 
		{
			ToFarText.text = "Sie sind zu weit vom Spieler!";
		}
		Bobina1Img = GameObject.Find ("Bobina1But").GetComponent<Image> ();
		Bobina2Img = GameObject.Find ("Bobina2But").GetComponent<Image> ();
		Bobina3Img = GameObject.Find ("Bobina3But").GetComponent<Image> ();
		Bobina4Img = GameObject.Find ("Bobina4But").GetComponent<Image> ();

		// The "parent/child" path form finds these objects as direct children of an object named
		// bobinaAnim.
		bobina1Rus = GameObject.Find ("bobinaAnim/bobina1Rus");
		bobina2Rus = GameObject.Find ("bobinaAnim/bobina2Rus");
		bobina3Rus = GameObject.Find ("bobinaAnim/bobina3Rus");
		bobina4Rus = GameObject.Find ("bobinaAnim/bobina4Rus");

		bobina1Eng = GameObject.Find ("bobinaAnim/bobina1Eng");
		bobina2Eng = GameObject.Find ("bobinaAnim/bobina2Eng");
		bobina3Eng = GameObject.Find ("bobinaAnim/bobina3Eng");
		bobina4Eng = GameObject.Find ("bobinaAnim/bobina4Eng");

		bobina1RusAud = bobina1Rus.GetComponent<AudioSource>();
		bobina2RusAud = bobina2Rus.GetComponent<AudioSource>();
		bobina3RusAud = bobina3Rus.GetComponent<AudioSource>();
		bobina4RusAud = bobina4Rus.GetComponent<AudioSource>();

		bobina1EngAud = bobina1Eng.GetComponent<AudioSource>();
		bobina2EngAud = bobina2Eng.GetComponent<AudioSource>();
		bobina3EngAud = bobina3Eng.GetComponent<AudioSource>();
		bobina4EngAud = bobina4Eng.GetComponent<AudioSource>();

		// The cast makes this a float division; with integer division both 1024x768 and 1920x1080
		// would give 1. A 4:3 screen gives 1.333 and takes this branch, while 16:9 gives 1.778 and
		// keeps the scene anchors.
		if (((float)Screen.width / Screen.height) < 1.4f) 
		{
			RectTransform Bobina1ImgRT = GameObject.Find("Bobina1But").GetComponent<RectTransform>();
			Bobina1ImgRT.anchorMax = new Vector2 (0.641f, 0.880f);

			RectTransform Bobina2ImgRT = GameObject.Find("Bobina2But").GetComponent<RectTransform>();
			Bobina2ImgRT.anchorMax = new Vector2 (0.8192825f, 0.880f);

			RectTransform Bobina3ImgRT = GameObject.Find("Bobina3But").GetComponent<RectTransform>();
			Bobina3ImgRT.anchorMax = new Vector2 (0.8515443f, 0.545f);

			RectTransform Bobina4ImgRT = GameObject.Find("Bobina4But").GetComponent<RectTransform>();
			Bobina4ImgRT.anchorMax = new Vector2 (0.7004783f, 0.593f);

			RectTransform imgBRT = GameObject.Find("Image").GetComponent<RectTransform>();
			imgBRT.anchorMin = new Vector2 (0.1233049f, 0.6965f);
			imgBRT.anchorMax = new Vector2 (0.4837609f, 0.8481f);

			RectTransform backBRT = GameObject.Find("BackBut").GetComponent<RectTransform>();
			backBRT.anchorMin = new Vector2 (0.1153049f, 0.1567f);
			backBRT.anchorMax = new Vector2 (0.2673018f, 0.283f);
		}
		// The thresholds show the first bobinaKol buttons, capped at four: bobinaKol 2 enables
		// buttons 1 and 2. Nothing here disables a button, so the rest keep their scene state.
		if (Inventory.bobinaKol > 0) 
		{
			Bobina1Img.enabled = true;
		}
		if (Inventory.bobinaKol > 1) 
		{
			Bobina2Img.enabled = true;
		}
		if (Inventory.bobinaKol > 2) 
		{
			Bobina3Img.enabled = true;
		}
		if (Inventory.bobinaKol > 3) 
		{
			Bobina4Img.enabled = true;
		}
	}

	/// <summary>
	/// Fades the warning's alpha from 0 up to 0.8 and back down, twice. Each ramp takes about 40
	/// steps of 0.02. The 0.801 bound lets the upward ramp reach 0.8 despite float rounding in the
	/// repeated additions. A 0.0005 s wait is shorter than a frame, so in practice each step lasts
	/// about one frame.
	/// </summary>
	IEnumerator Text()
	{
		for (float f = 0f; f < 0.801f; f += 0.02f) 
		{
			yield return new WaitForSeconds (0.0005f);
			ToFarText.color = new Color (1f, 1f, 1f, f);
		}
		for (float f = 0.8f;  f > 0f; f -= 0.02f) 
		{
			yield return new WaitForSeconds (0.0005f);
			ToFarText.color = new Color (1f, 1f, 1f, f);
		}
		for (float f = 0f; f < 0.801f; f += 0.02f) 
		{
			yield return new WaitForSeconds (0.0005f);
			ToFarText.color = new Color (1f, 1f, 1f, f);
		}
		for (float f = 0.8f;  f > 0f; f -= 0.02f) 
		{
			yield return new WaitForSeconds (0.0005f);
			ToFarText.color = new Color (1f, 1f, 1f, f);
		}	
	}

	/// <summary>
	/// At level 15 this toggles reel 1; the other three handlers follow the same pattern with their
	/// own reel. The play flag is flipped only at the end, so a first tap plays and sets it true,
	/// and a second tap pauses and sets it false.
	/// </summary>
	public void Bobina1Met()
	{
		if (Inventory.levelnumber == 15) 
		{
			play4 = false;
			play2 = false;
			play3 = false;
			// Both checks read the flag before it is flipped, so exactly one of Pause or Play runs
			// on each call.
			if(play1)
			{
				if (Inventory.lang == 1) {
					bobina1RusAud.Pause ();
				} else {
					bobina1EngAud.Pause ();
				}
				}
			if (!play1) 
			{
				if (Inventory.lang == 1) {
					bobina1RusAud.Play ();
				} else {
					bobina1EngAud.Play ();
				}
			}
			// Only the sources of the current language are stopped, and the flag flip is repeated
			// in each branch so it happens whichever language is active.
			if (Inventory.lang == 1)
			{
				bobina2RusAud.Stop();
				bobina3RusAud.Stop();
				bobina4RusAud.Stop();
				play1 = !play1;
			} 
			else 
			{
				bobina2EngAud.Stop();
				bobina3EngAud.Stop();
				bobina4EngAud.Stop();
				play1 = !play1;
			}
		}
		// Away from level 15 the handler only flashes the warning; the coroutine is started by its
		// name.
		if (Inventory.levelnumber != 15) 
		{
			StartCoroutine ("Text");
		}
	}

	public void Bobina2Met()
	{
		if (Inventory.levelnumber == 15) 
		{
			play1 = false;
			play3 = false;
			play4 = false;
			if(play2)
			{
				if (Inventory.lang == 1) {
					bobina2RusAud.Pause ();
				} else {
					bobina2EngAud.Pause ();
				}
			}
			if (!play2) 
			{
				if (Inventory.lang == 1) {
					bobina2RusAud.Play ();
				} else {
					bobina2EngAud.Play ();
				}
			}
			if (Inventory.lang == 1) 
			{
				bobina1RusAud.Stop();
				bobina3RusAud.Stop();
				bobina4RusAud.Stop();
				play2 = !play2;
			} 
			else 
			{
				bobina1EngAud.Stop();
				bobina3EngAud.Stop();
				bobina4EngAud.Stop();
				play2 = !play2;
			}
		}
		if (Inventory.levelnumber != 15) 
		{
			StartCoroutine ("Text");
		}
	}

	public void Bobina3Met()
	{
		if (Inventory.levelnumber == 15) 
		{
			play2 = false;
			play1 = false;
			play4 = false;
			if(play3)
			{
				if (Inventory.lang == 1) {
					bobina3RusAud.Pause ();
				} else {
					bobina3EngAud.Pause ();
				}
			}
			if (!play3) 
			{
				if (Inventory.lang == 1) {
					bobina3RusAud.Play ();
				} else {
					bobina3EngAud.Play ();
				}
			}
			if (Inventory.lang == 1) 
			{
				bobina2RusAud.Stop();
				bobina1RusAud.Stop();
				bobina4RusAud.Stop();
				play3 = !play3;
			} 
			else 
			{
				bobina2EngAud.Stop();
				bobina1EngAud.Stop();
				bobina4EngAud.Stop();
				play3 = !play3;
			}
		}
		if (Inventory.levelnumber != 15) 
		{
			StartCoroutine ("Text");
		}
	}

	public void Bobina4Met()
	{
		if (Inventory.levelnumber == 15) 
		{
			play2 = false;
			play1 = false;
			play3 = false;
			if(play4)
			{
				if (Inventory.lang == 1) {
					bobina4RusAud.Pause ();
				} else {
					bobina4EngAud.Pause ();
				}
			}
			if (!play4) 
			{
				if (Inventory.lang == 1) {
					bobina4RusAud.Play ();
				} else {
					bobina4EngAud.Play ();
				}
			}
			if (Inventory.lang == 1) 
			{
				bobina2RusAud.Stop();
				bobina1RusAud.Stop();
				bobina3RusAud.Stop();
				play4 = !play4;
			} 
			else 
			{
				bobina2EngAud.Stop();
				bobina1EngAud.Stop();
				bobina3EngAud.Stop();
				play4 = !play4;
			}
		}
		if (Inventory.levelnumber != 15) 
		{
			StartCoroutine ("Text");
		}
	}
}
