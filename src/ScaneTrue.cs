/*
 * Shows a rate-the-game prompt in the current language and routes both answers onward. Start
 * closes the inventory and fills the Message, TextOK and TextCancel labels for Inventory.lang 1 to
 * 4. OK opens a store page in the browser and Cancel skips it; both broadcast Black to Fon and,
 * half a second later, load MainScreen if TheEnd.GameEnd is set, clearing it, or Scane11
 * otherwise.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScaneTrue : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Inventory.showInventory = false;
		
				// A lang outside 1 to 4 leaves the labels as they are in the scene.
				if(Inventory.lang==1){
		
				Text t = GameObject.Find("Message").GetComponent<Text>();
				t.text = "Привет ребята! Вы не могли бы оценить нашу игру? Это не займет у вас очень много времени, но нам крайне важна ваша оценка.";

				Text t2 = GameObject.Find("TextOK").GetComponent<Text>();
				t2.text = "Запросто";

				Text t3 = GameObject.Find("TextCancel").GetComponent<Text>();
				t3.text = "Лень";
				}

				if(Inventory.lang==2){
				
				Text t = GameObject.Find("Message").GetComponent<Text>();
				t.text = "Hi guys! Could you rate our game? It won't take long, but your opinion is important for us.";
				
				Text t2 = GameObject.Find("TextOK").GetComponent<Text>();
				t2.text = "Yes, sure!";
				
				Text t3 = GameObject.Find("TextCancel").GetComponent<Text>();
				t3.text = "Nah, thanks";
				}

				if(Inventory.lang==3){
				
				Text t = GameObject.Find("Message").GetComponent<Text>();
				t.text = "Salut ! Est-ce que tu pourrais noter notre jeu ? Cela ne te prendras pas beaucoup de temps, et ton opinion est très importante à nos yeux.";
				
				Text t2 = GameObject.Find("TextOK").GetComponent<Text>();
				t2.text = "Oui, bien sûr!";
				
				Text t3 = GameObject.Find("TextCancel").GetComponent<Text>();
				t3.text = "Nan, merci";
				}

				if(Inventory.lang==4){
				
				Text t = GameObject.Find("Message").GetComponent<Text>();
				t.text = "Hallo Leute! Könnten Sie unser Spiel zu bewerten? Es braucht nicht viel Zeit in Anspruch nehmen. Wichtig ist uns Ihre Einschätzung.";
				
				Text t2 = GameObject.Find("TextOK").GetComponent<Text>();
				t2.text = "Leicht!";
				
				Text t3 = GameObject.Find("TextCancel").GetComponent<Text>();
				t3.text = "Will nicht";
				}


	}
	
	/// <summary>
	/// Public so a UI button can call it; the scene still moves on after the page is opened.
	/// </summary>
	public void OK() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
		GameObject.Find("Fon").BroadcastMessage("Black");
		StartCoroutine("next");
	}
	
	public void Cancel() {
		GameObject.Find("Fon").BroadcastMessage("Black");
		StartCoroutine("next");
	}
	
	IEnumerator next() {
		// The half-second wait gives the Fon fade time before the scene changes.
		yield return new WaitForSeconds(0.5f);

		if(TheEnd.GameEnd == true )
		{
			// Cleared before loading, so a later pass through this scene goes to Scane11.
			TheEnd.GameEnd = false;
			SceneManager.LoadScene("MainScreen");
		}
		else
		{
			SceneManager.LoadScene("Scane11");
		}
		
	}

}
