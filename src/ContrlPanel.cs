using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// The control panel of every scene: the narration in its own Text and the buttons "Button1" to
/// "Button9". Scene scripts drive it only by messages; each showBut payload is {label, scene name},
/// and a click on a shown button loads its scene.
/// </summary>
public class ContrlPanel : MonoBehaviour {

	/// <summary>
	/// The last payload each button was given, so the Showbut messages can bring it back as it was.
	/// </summary>
	private object[][] buts = new object[10][];

	// Awake runs before any scene script's Start, so a scene shows only the buttons its own
	// scripts send.
	void Awake () {
		for (int n = 1; n <= 9; n++) {
			int butNumber = n;
			GameObject.Find ("Button" + n).GetComponent<Button> ().onClick.AddListener (() => {
				butClick (butNumber);
			});
			butEnable (n, false);
		}
	}

	void butEnable (int n, bool on) {
		GameObject but = GameObject.Find ("Button" + n);
		but.GetComponent<Button> ().enabled = on;
		but.GetComponent<Image> ().enabled = on;
		but.GetComponent<Text> ().enabled = on;
	}

	void showBut (int n, object[] but) {
		buts [n] = but;
		GameObject.Find ("Button" + n).GetComponent<Text> ().text = (string)but [0];
		butEnable (n, true);
	}

	// Shows a button again with the label and scene it last had; one never sent stays hidden.
	void showAgain (int n) {
		if (buts [n] != null && buts [n] [1] != null) {
			showBut (n, buts [n]);
		}
	}

	/// <summary>
	/// Two scenes answer a button in place: in the hall, Left and (while facing left) Right turn
	/// the camera through ButHall; at the well, reaching for the key with bare hands starts the
	/// drowning. Every other click loads the button's scene.
	/// </summary>
	void butClick (int n) {
		string scene = SceneManager.GetActiveScene ().name;
		if (scene == "Scane12" && n == 3) {
			GameObject.Find ("Main Camera").BroadcastMessage ("Left");
		} else if (scene == "Scane12" && n == 4 && !ButHall.right) {
			GameObject.Find ("Main Camera").BroadcastMessage ("Right");
		} else if (scene == "Scane6" && n == 3) {
			GameObject.FindWithTag ("ManScreamer").BroadcastMessage ("Fade");
		} else {
			SceneManager.LoadScene ((string)buts [n] [1]);
		}
	}

	void changeText (string text) {
		GetComponent<Text> ().text = text;
	}

	void showBut1 (object[] but) { showBut (1, but); }
	void showBut2 (object[] but) { showBut (2, but); }
	void showBut3 (object[] but) { showBut (3, but); }
	void showBut4 (object[] but) { showBut (4, but); }
	void showBut5 (object[] but) { showBut (5, but); }
	void showBut6 (object[] but) { showBut (6, but); }
	void showBut7 (object[] but) { showBut (7, but); }
	void showBut8 (object[] but) { showBut (8, but); }
	void showBut9 (object[] but) { showBut (9, but); }

	void Showbut4 () {
		showAgain (4);
	}

	void Showbut34 () {
		showAgain (3);
		showAgain (4);
	}

	void ShowbutAll () {
		for (int n = 1; n <= 9; n++) {
			showAgain (n);
		}
	}

	void Hidebut4 () {
		butEnable (4, false);
	}

	void HideWell () {
		butEnable (3, false);
	}

	void HideControls () {
		GetComponent<Text> ().enabled = false;
		for (int n = 1; n <= 9; n++) {
			butEnable (n, false);
		}
	}

	// The buttons come back through the Showbut messages that follow this one.
	void ShowControls () {
		GetComponent<Text> ().enabled = true;
	}

	void ShowBag () {
		GameObject.Find ("MenuBut").BroadcastMessage ("onBag", SendMessageOptions.DontRequireReceiver);
	}

	void HideBag () {
		GameObject.Find ("MenuBut").BroadcastMessage ("offBag", SendMessageOptions.DontRequireReceiver);
	}

	void HideMenu () {
		GameObject.Find ("MenuBut").BroadcastMessage ("offMenu", SendMessageOptions.DontRequireReceiver);
	}

	void LevelButLong (string scene) {
		GameObject.Find ("Fon").BroadcastMessage ("BlackLong", SendMessageOptions.DontRequireReceiver);
		StartCoroutine ("LevelLong", scene);
	}

	// BlackLong takes 26 steps of 0.1 s to reach black.
	IEnumerator LevelLong (string scene) {
		yield return new WaitForSeconds (2.6f);
		SceneManager.LoadScene (scene);
	}

	/// <summary>
	/// The progress is the static bool and int fields of the game's classes, the ones a new game
	/// resets; walking them keeps the save in step with every flag the scripts add. The language
	/// is a setting, kept under "lang", and is not part of it.
	/// </summary>
	IEnumerable<FieldInfo> progress () {
		FieldInfo lang = typeof(Inventory).GetField ("lang");
		foreach (System.Type type in typeof(ContrlPanel).Assembly.GetTypes ()) {
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if ((field.FieldType == typeof(bool) || field.FieldType == typeof(int)) && !field.IsLiteral && !field.IsInitOnly && field != lang) {
					yield return field;
				}
			}
		}
	}

	// Inventory.Start reads "CreateLoad" and "lang"; Inventory.levelnumber is the room the pause
	// screen was opened from.
	void savePosition () {
		PlayerPrefs.SetString ("CreateLoad", "true");
		PlayerPrefs.SetInt ("lang", Inventory.lang);
		foreach (FieldInfo field in progress ()) {
			object value = field.GetValue (null);
			PlayerPrefs.SetInt (field.DeclaringType.Name + "." + field.Name, value is bool ? ((bool)value ? 1 : 0) : (int)value);
		}
	}

	void loadPosition () {
		foreach (FieldInfo field in progress ()) {
			int value = PlayerPrefs.GetInt (field.DeclaringType.Name + "." + field.Name);
			field.SetValue (null, field.FieldType == typeof(bool) ? (object)(value == 1) : value);
		}
		SceneManager.LoadScene (Inventory.levelnumber);
	}
}
