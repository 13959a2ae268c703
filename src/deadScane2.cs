/*
 * Runs the death screen. When another script sets the static dead flag, Update hides the inventory
 * and controls and starts Fade. Fade waits two seconds, fades in a background image (skipped in
 * one scene) and then a game-over image, and calls butmetod. butmetod spawns Continue and Menu
 * buttons, labels them for the current language, greys out Continue when ButPaused.CreateLoad is
 * false, and wires them to ContBut and loadMenu. Those handlers find the buttons again by the
 * names given at spawn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class deadScane2 : MonoBehaviour {
	
	/// <summary>
	/// One-shot trigger: Update clears it right after starting Fade, so each setting runs the
	/// sequence once.
	/// </summary>
	public static bool dead;
	private bool DeadBut = false;
	public GameObject ContinueBut;
	private GameObject Continue;
	public GameObject MenuBut;
	private GameObject Menu;
	public GameObject adsBut;
	private GameObject ads;
	private GameObject gameover;
	private GameObject Fon;
	private Image gameoverRen;
	private Image FonRen;

    // Use this for initialization
    void Start () {
		// Both objects must be active when Start runs, because GameObject.Find skips inactive
		// objects.
		gameover = GameObject.Find ("gameover");
		Fon = GameObject.Find ("Fon");

		FonRen  = Fon.GetComponent<Image> ();
		gameoverRen  = gameover.GetComponent<Image> ();
	}

	void Update () {
		if (dead == true) {
			StartCoroutine ("Fade");
			Inventory.showInventory = false;

			GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);

			dead = false;
		}
	}

	IEnumerator Fade()
	{
        yield return new WaitForSeconds(2);
        // In the scene with build index 21, the background fade is skipped and only the game-over
        // image fades in.
        if (SceneManager.GetActiveScene().buildIndex != 21)
        {
            // Each of the 21 steps adds 0.05, taking alpha from 0 to about 1 at i = 20. With 0.05
            // seconds per step, the fade lasts about 1.05 seconds.
            float fonAlpha = 0f;
            for (int i = 0; i < 21; i++)
                {
                    FonRen.color = new Color(1, 1, 1, fonAlpha);
                    fonAlpha += 0.05f;
                    yield return new WaitForSeconds(0.05f);
                }
        }
		float gameoverAlpha = 0f;
		for (int i = 0; i < 21; i++) {
			gameoverRen.color = new Color (1, 1, 1, gameoverAlpha);
			gameoverAlpha += 0.05f;
			yield return new WaitForSeconds (0.05f);
		}

		yield return new WaitForSeconds (1);

		butmetod ();
	}

	public void butmetod() {
		
			// The names "continue" and "menu" matter, because loadMenu and ContBut fetch the
			// buttons' AudioSource through them.
			Continue = Instantiate (ContinueBut);
			Continue.name = "continue";

			Menu = Instantiate (MenuBut);
			Menu.name = "menu";

			Continue.GetComponent<Button> ().onClick.AddListener (() => { ContBut (); });
			Menu.GetComponent<Button> ().onClick.AddListener (() => { loadMenu (); });

        // Languages 1 to 4 each set both labels; any other value leaves the prefab text as is.
        // Continue is white when ButPaused.CreateLoad is true and grey when it is false.
        if (Inventory.lang == 1)
        {
            if (ButPaused.CreateLoad == true)
            {
                Text ContinueText = Continue.GetComponent<Text>();
                ContinueText.text = "Продолжить";
                ContinueText.color = new Color(1, 1, 1, 1);
            }

            if (ButPaused.CreateLoad == false)
            {
                Text ContinueText = Continue.GetComponent<Text>();
                ContinueText.text = "Продолжить";
                ContinueText.color = new Color(0.5f, 0.5f, 0.5f, 1);
            }

            Text MenuText = Menu.GetComponent<Text>();
            MenuText.text = "Меню";
        }

        if (Inventory.lang == 2)
        {
            if (ButPaused.CreateLoad == true)
            {
                Text ContinueText = Continue.GetComponent<Text>();
                ContinueText.text = "Continue";
                ContinueText.color = new Color(1, 1, 1, 1);
            }

            if (ButPaused.CreateLoad == false)
            {
                Text ContinueText = Continue.GetComponent<Text>();
                ContinueText.text = "Continue";
                ContinueText.color = new Color(0.5f, 0.5f, 0.5f, 1);
            }

            Text MenuText = Menu.GetComponent<Text>();
            MenuText.text = "Menu";
        }

        if (Inventory.lang == 3)
        {
            if (ButPaused.CreateLoad == true)
            {
                Text ContinueText = Continue.GetComponent<Text>();
                ContinueText.text = "Continuer";
                ContinueText.color = new Color(1, 1, 1, 1);
            }

            if (ButPaused.CreateLoad == false)
            {
                Text ContinueText = Continue.GetComponent<Text>();
                ContinueText.text = "Continuer";
                ContinueText.color = new Color(0.5f, 0.5f, 0.5f, 1);
            }

            Text MenuText = Menu.GetComponent<Text>();
            MenuText.text = "Menu";
        }

        if (Inventory.lang == 4)
        {
            if (ButPaused.CreateLoad == true)
            {
                Text ContinueText = Continue.GetComponent<Text>();
                ContinueText.text = "Fortsetzen";
                ContinueText.color = new Color(1, 1, 1, 1);
            }

            if (ButPaused.CreateLoad == false)
            {
                Text ContinueText = Continue.GetComponent<Text>();
                ContinueText.text = "Fortsetzen";
                ContinueText.color = new Color(0.5f, 0.5f, 0.5f, 1);
            }

            Text MenuText = Menu.GetComponent<Text>();
            MenuText.text = "Im Spielmenü";
        }

        // worldPositionStays is false, so the buttons keep their prefab local position and scale
        // under this object.
        Continue.transform.SetParent(this.gameObject.transform, false);
		Menu.transform.SetParent (this.gameObject.transform, false);
	}

	public void buyADS()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ObvoVo.TheDarkestWoodsFull");
	}

	public void loadMenu()
	{
		// Removes the inventory and sound objects by name before MainScreen is loaded.
		GameObject invItem = GameObject.Find ("Inventory");
		Destroy (invItem);

        GameObject forest = GameObject.Find("forest_ambience");
        Destroy(forest);

        GameObject diarySound = GameObject.Find("DiarySound");
        Destroy (diarySound);

		GameObject baby = GameObject.Find("baby_crying");
		Destroy (baby);

		AudioSource butsound = GameObject.Find("continue").GetComponent<AudioSource>();
		butsound.Play ();

		SceneManager.LoadScene ("MainScreen");
	}

	public void ContBut()
	{
		// With CreateLoad true, the click plays a sound and has ContrlPanel's children run
		// loadPosition. With it false, the greyed button only plays the menu button's sound.
		if (ButPaused.CreateLoad == true) {
			AudioSource butsound = GameObject.Find ("continue").GetComponent<AudioSource> ();
			butsound.Play ();

			GameObject.Find ("ContrlPanel").BroadcastMessage ("loadPosition", SendMessageOptions.DontRequireReceiver);
		}

		if (ButPaused.CreateLoad == false) {
			AudioSource butsound = GameObject.Find ("menu").GetComponent<AudioSource> ();
			butsound.Play ();
		}
	}
}
