/*
 * Wires the on-screen menu and bag buttons and drives the first scene's bag tutorial. Progress is
 * shared through the step counter HeartSound.showTextTutorial, and text is chosen by
 * Inventory.lang, 1 to 4. The menu button opens only once the counter exceeds 5: it broadcasts
 * Black to "Fon", saves the scene index and loads the Menu scene after fading out any crying
 * sound. The bag button toggles Inventory.showInventory from step 1 on; in build index 1 at step 1
 * it moves the tutorial through steps 2, 3, 4 and 6, swapping hint arrows and messages on the
 * control panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;



using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class MenuButSc : MonoBehaviour {

	private Button menubut;
	private Button bagbut;
	private bool menutriger;
	public static bool noAds;
	bool loadfail;
	private GameObject menu;
	private GameObject bag;
	private GameObject delcry;
	private AudioSource cryAudio;
	private Image menuimg;
	private Image bagimg;

	// Use this for initialization
	void Start () {

		// Find matches exact object names, so MenuBut and BagBut must exist when this runs or the
		// GetComponent calls below throw.
		menu = GameObject.Find ("MenuBut");
		bag = GameObject.Find ("BagBut");
		menuimg = menu.GetComponent<Image>();
		bagimg = bag.GetComponent<Image>();

		menubut = menu.GetComponent<Button>();
		menubut.onClick.AddListener (() => {
			loadMenu();
		});


		bagbut = GameObject.Find ("BagBut").GetComponent<Button>();
		bagbut.onClick.AddListener (() => {
			loadBag();
		});

	}

	/// <summary>
	/// Stays locked until the counter exceeds 5; Time3 sets it to 6 at the end of the tutorial.
	/// </summary>
	void loadMenu () {

		if(HeartSound.showTextTutorial>5){
		GameObject.Find("Fon").BroadcastMessage("Black");

		Inventory.levelnumber = SceneManager.GetActiveScene().buildIndex;

		// Started by name, so the string must match the Menu coroutine exactly.
		StartCoroutine("Menu");
		}

	}

	void loadBag () {

		// A counter of 0 keeps the bag locked; from 1 on every press flips the inventory panel.
		if(HeartSound.showTextTutorial>0){
		Inventory.showInventory = !Inventory.showInventory;

		 // Setting the counter to 2 right away makes this branch run once, on the first bag press
		 // at step 1 in build index 1.
		 if(SceneManager.GetActiveScene().buildIndex==1&&HeartSound.showTextTutorial==1){
		
										GameObject.Find("arr1").GetComponent<SpriteRenderer>().enabled = false;
										GameObject.Find("arr2").GetComponent<SpriteRenderer>().enabled = true;


										HeartSound.showTextTutorial = 2;

										// Each array holds the button label at index 0 and the
										// target scene name at index 1, the pair sent to showBut3,
										// showBut4 and showBut8.
										object[] nLeft = new object[2];
										object[] nRight= new object[2];
										object[] nForth= new object[2];

								// A lang outside 1 to 4 leaves index 0 null and sends no message
								// text.
								if(Inventory.lang==1){
								nLeft[0] = "Пойти налево";
								nRight[0] = "Пойти направо";
								nForth[0] = "Пойти прямо";
									
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Он пуст. Не удивительно. Вы уверены, что он вам еще пригодится.");
							
								}

								if(Inventory.lang==2){
								nLeft[0] = "Go Left";
								nRight[0] = "Go Right";
								nForth[0] = "Go Forth";

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "It is empty, not surprising. You're sure that it will come in handy.");
								}											


								if(Inventory.lang==3){
								nLeft[0] = "Aller à gauche";
								nRight[0] = "Aller à droite";
								nForth[0] = "Aller tout droit";
								
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sans surprise, il est vide. Tu est sûr qu'il te sera utile.");
								}

								if(Inventory.lang==4){
								nLeft[0] = "Gehen nach links";
								nRight[0] = "Gehen nach rechts";
								nForth[0] = "Gahan geradeaus";
								
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Es ist leer. Kein Wunder. Sind Sie sicher, dass er noch in als nützlich erweisen wird.");
								}

										nLeft[1] = "Scane5";
										nRight[1] = "Scane2";
										nForth[1] = "Scane7";

										GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", nLeft);
										GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", nRight);
										GameObject.Find("ContrlPanel").BroadcastMessage("showBut8", nForth);

										// Started by name, so the string must match Time3.
										StartCoroutine("Time3");

		}
		}
	}

	/// <summary>
	/// Runs on a timer after the bag press: at 6 s it moves to step 3 with arrows 3 to 5, at 12 s
	/// to step 4 with arrow 6, then at 18 s hides it, fades dark and ends at step 6.
	/// </summary>
	IEnumerator Time3() {
		yield return new WaitForSeconds(6);

								GameObject.Find("arr2").GetComponent<SpriteRenderer>().enabled = false;
								GameObject.Find("arr3").GetComponent<SpriteRenderer>().enabled = true;
								GameObject.Find("arr4").GetComponent<SpriteRenderer>().enabled = true;
								GameObject.Find("arr5").GetComponent<SpriteRenderer>().enabled = true;
								
								HeartSound.showTextTutorial = 3;
		if(Inventory.lang==1){

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы осматриваетесь и видите пару тропинок ведущих в разные стороны.");

		}
		if(Inventory.lang==2){
								
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You look around and see two paths that lead to different directions.");
		}
		if(Inventory.lang==3){
								
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu jettes un oeil aux alentours et tu aperçois deux chemins menant à des directions différentes.");
		}
		if(Inventory.lang==4){
								
								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie schauen sich um und sehen, zwei Wege in verschiedene Richtungen führen.");
		}													


		yield return new WaitForSeconds(6);

								GameObject.Find("arr3").GetComponent<SpriteRenderer>().enabled = false;
								GameObject.Find("arr4").GetComponent<SpriteRenderer>().enabled = false;
								GameObject.Find("arr5").GetComponent<SpriteRenderer>().enabled = false;
								GameObject.Find("arr6").GetComponent<SpriteRenderer>().enabled = true;
								
								HeartSound.showTextTutorial = 4;

		if(Inventory.lang==1){

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Чутье подсказывает вам, что вам надо запомнить этот день.");

		}
		if(Inventory.lang==2){

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Your instinct tells you that you need to remember this day.");
		}
		if(Inventory.lang==3){

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Ton instinct te dicte de te remémorer cette journée.");
		}
		if(Inventory.lang==4){

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Intuition sagt, dass Sie an diesem Tag erinnern müssen.");
		}


		yield return new WaitForSeconds(6);
		
								GameObject.Find("arr6").GetComponent<SpriteRenderer>().enabled = false;
		// Alpha starts at 0.8 and drops by 0.05 after each 0.05 s wait, so the fade takes about
		// 0.8 s and its last value set is near 0.05, never 0.
		float i = 0.8f;
		
		while(i>0){
				
				yield return new WaitForSeconds(0.05f);	
				// White RGB leaves the sprite's own colors unchanged, so only its transparency
				// moves.
				GameObject.Find("dark").GetComponent<SpriteRenderer>().color = new Color(1,1,1, i);
				i = i-0.05f;
			}

		HeartSound.showTextTutorial = 6;

		if(Inventory.lang==1){

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Холод пронизывает вас, нужно скорее найти кров... Хотя бы на ночь.");

		}
		if(Inventory.lang==2){

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "It’s terribly cold here, better find a shelter for the night.");
		}
		if(Inventory.lang==3){

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Il fait terriblement froid ici, tu ferais mieux de trouver un abri pour la nuit.");
		}
		if(Inventory.lang==4){

								GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Die Kälte dringt durch, benötigen Sie eine Unterkunft schnell zu finden... Nur für eine Nacht.");
		}
	}


	/// <summary>
	/// Fades any object named baby_crying out before the scene change; without one it waits 0.5 s
	/// instead, then loads Menu either way.
	/// </summary>
	IEnumerator Menu() {

		delcry = GameObject.Find("baby_crying");
		if(delcry != null)
		{
			cryAudio = delcry.GetComponent<AudioSource>();
			// Volume falls from 1.0 by 0.05 per 0.05 s wait, about 20 steps or roughly one second,
			// before the sound is paused.
			float i = 1.0F;
			while(i>0){
				cryAudio.volume = i;
				yield return new WaitForSeconds(0.05f);
				i -= 0.05f;
			}
			cryAudio.Pause();
		}
		if(delcry == null)
		{
			yield return new WaitForSeconds(0.5f);
		}
							
		SceneManager.LoadScene("Menu");

	}

	/// <summary>
	/// Turns off both the button and its image, so the bag is neither clickable nor visible; onBag
	/// undoes this.
	/// </summary>
	void offBag() {
		bagbut.enabled = false;
		bagimg.enabled = false;
	}

	void onBag() {
		bagbut.enabled = true;
		bagimg.enabled = true;
	}

	/// <summary>
	/// Same pairing for the menu button; onMenu restores both.
	/// </summary>
	void offMenu() {
		menuimg.enabled = false;
		menubut.enabled = false;
	}

	void onMenu() {
		menuimg.enabled = true;
		menubut.enabled = true;
	}
}
