/*
 * Runs one dark room where the flashlight flag in Inventory switches between a dark view, with the
 * clickable colliders off, and a lit view, where the hat, poster and lever can be clicked. Clicks
 * are ray tests against those colliders, and texts go to ContrlPanel through the changeText
 * broadcast in the language given by Inventory.lang, 1 to 4. After LookHore.takeListHore, the
 * poster must be inspected three times before a lever appears; wet soda then frees the lever, and
 * pulling it sets levertriger. The static fields keep this progress across scene loads, so Start
 * rebuilds the lever from them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Collections;

public class ShowJanitor : MonoBehaviour
{
	/// <summary>
	/// Counts poster inspections, one per accepted click. The value 3 means the poster is gone and
	/// the lever shows.
	/// </summary>
	public static int numPoster;
	public static bool hattriger;
	public static bool LeverOpen;
	public static bool levertriger;
	/// <summary>
	/// Counts off-to-on flashlight switches; the creep appears on the fourth.
	/// </summary>
	int creeplook;
	/// <summary>
	/// Edge flag for the flashlight state, so each branch in Update runs once per switch. It starts
	/// false, and because Awake turns the light off, the first Update runs the dark branch.
	/// </summary>
	bool triger;
	BoxCollider JanPosterCol;
	BoxCollider HatCol;
	BoxCollider LeverOnCol;
	BoxCollider InvCol;
	BoxCollider shkat2Col;
	SpriteRenderer JanBlurRen;
	SpriteRenderer HatRen;
	SpriteRenderer LeverOnRen;
	SpriteRenderer LeverOffRen;
	SpriteRenderer CreepRen;
	Transform HatTran;
	AudioSource Diary3Aud;
	AudioSource PosterAud;
	AudioSource LeverOnAud;
	Animator creepAnim;
	SpriteRenderer DarkRen;
	SpriteRenderer PosterRen;

	/// <summary>
	/// Forces the light off before Start and the first Update, so the room always opens in the dark
	/// view.
	/// </summary>
	void Awake () {
		Inventory.flashLightOn = false;
	}

	void Start ()
	{
		// Each reference is looked up by object name. If one is missing, GameObject.Find returns
		// null and Start throws here.
		HatCol = GameObject.Find("hat").GetComponent<BoxCollider> ();
		JanPosterCol = GameObject.Find("janitors2").GetComponent<BoxCollider> ();
		LeverOnCol = GameObject.Find("lever_on").GetComponent<BoxCollider> ();
		InvCol = GameObject.Find("Inventory").GetComponent<BoxCollider> ();
		shkat2Col = GameObject.Find("shkatoolka2").GetComponent<BoxCollider> ();
		DarkRen = GameObject.Find("dark").GetComponent<SpriteRenderer> ();
		PosterRen = GameObject.Find("picture").GetComponent<SpriteRenderer> ();
		JanBlurRen = GameObject.Find("dark2").GetComponent<SpriteRenderer> ();
		HatRen = GameObject.Find("hat").GetComponent<SpriteRenderer> ();
		LeverOnRen = GameObject.Find("lever_on").GetComponent<SpriteRenderer> ();
		LeverOffRen = GameObject.Find("lever_off").GetComponent<SpriteRenderer> ();
		CreepRen = GameObject.Find("bed").GetComponent<SpriteRenderer> ();
		HatTran = GameObject.Find("hat").GetComponent<Transform> ();
		Diary3Aud = GameObject.Find("Diary3").GetComponent<AudioSource> ();
		PosterAud = GameObject.Find("janitors2").GetComponent<AudioSource> ();
		LeverOnAud = GameObject.Find("lever_on").GetComponent<AudioSource> ();
		creepAnim = GameObject.Find("bed").GetComponent<Animator>();
		// Rebuilds the lever from the static progress: a revealed lever shows as unpulled, and a
		// pulled one shows its on sprite with its collider off.
		if (numPoster == 3) {
			LeverOffRen.enabled = true;
			LeverOnRen.enabled = false;
			LeverOnCol.enabled = true;
		}
		if (levertriger) {
			LeverOnRen.enabled = true;
			LeverOnCol.enabled = false;
		}
		
		// Clears the inventory button selections and hides the creep until the fourth flashlight
		// switch.
		Inventory.buttonInv1 = false;
			Inventory.buttonInv2 = false;
			Inventory.buttonInv3 = false;
			Inventory.buttonInv4 = false;
			creepAnim.enabled = false;
			CreepRen.enabled = false;
	}

	void Update ()
	{
		// Lit branch: runs on the frame the light goes on while triger is true, then clears
		// triger.
		if (Inventory.flashLightOn && triger) {
			triger = false;
			creeplook++;
			// Example: the first three switches leave creeplook at 1, 2 and 3. The fourth makes it
			// 4, which shows the bed animation and plays its sound. The extra bump to 5 means
			// later switches never match 4 again.
			if (creeplook == 4) {
				creeplook++;
				CreepRen.enabled = true;
				creepAnim.enabled = true;
				creepAnim.Play (0);
				AudioSource creepAud;
				creepAud = GameObject.Find ("bed").GetComponent<AudioSource> ();
				creepAud.Play ();
				StartCoroutine ("CreepShow");
			}

			// Only lang values 1 to 4 send a text; any other value leaves the previous text on the
			// panel.
			if (Inventory.lang == 1) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы включаете фонарик — помещение освещается слабым ореолом света. Стена исписана словами. Что за сумасшедший такое натворил.", SendMessageOptions.DontRequireReceiver);
			}
			if (Inventory.lang == 2) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You turn on the flashlight. The room is filled with a weak light. Horrific things are written on the wall. What madman lived here?", SendMessageOptions.DontRequireReceiver);
			}
			if (Inventory.lang == 3) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu allumes la lampe torche. La pièce est éclairée d'une faible lumière. D'horribles choses sont écrites sur le mur. Quel fou a vécu ici?", SendMessageOptions.DontRequireReceiver);
			}
						if (Inventory.lang == 4) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie aktivieren die Taschenlampe — der Raum wird durch die schwache Licht beleuchtet. Wand gemalt mit den Worten. Was ist verrückt gemacht wird.", SendMessageOptions.DontRequireReceiver);
			}
			// Removes the dark overlay, then shows either the poster or, once it has been torn
			// through, the lever in its pulled or unpulled state.
			DarkRen.enabled = false;
			if (numPoster == 3) {
				PosterRen.enabled = false;
				if (!levertriger) {
					LeverOnCol.enabled = true;
					LeverOffRen.enabled = true;
					LeverOnRen.enabled = false;
				}
				if (levertriger) {
					LeverOffRen.enabled = false;
					LeverOnRen.enabled = true;
				}
				// Once the lever is revealed, the poster can't be clicked any more.
				JanPosterCol.enabled = false;
			}
			if (numPoster != 3) {
				PosterRen.enabled = true;
				JanPosterCol.enabled = true;
			}
			shkat2Col.enabled = true;
			HatCol.enabled = true;
			// After the rust is gone, the lever stays clickable until it is pulled.
			if (LeverOpen && !levertriger) {
				LeverOnCol.enabled = true;
			}
		}

		// Dark branch: runs once when the light goes off, and also on the scene's first frame. It
		// resets the room text only while the lever is unpulled, and it turns off every clickable
		// collider so nothing can be picked in the dark.
		if (!Inventory.flashLightOn && !triger) {
			triger = true;
			if (!levertriger) {
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы входите в небольшую комнату. Пахнет сыростью. Вы явно ощущаете чье-то присутствие. Кажется, еще немного и холодная рука возьмет вас за плечо.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A tiny room. Looks like it's not luminated. You feel someone's presence. Like someone is going to touch your shoulder...", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Une petite chambre. On dirait qu'il n'y a pas de lumière. Tu ressens la présence de quelqu'un. Comme si quelqu'un allait toucher ton épaule..", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie geben einen kleinen Raum. Es riecht nach feuchter. Sie fühlen sich eindeutig die Anwesenheit von jemandem. Es scheint ein wenig kalte Hand und berührt die Schulter.", SendMessageOptions.DontRequireReceiver);
				}
			}
			DarkRen.enabled = true;
			shkat2Col.enabled = false;
			HatCol.enabled = false;
			LeverOnCol.enabled = false;
			JanPosterCol.enabled = false;
		}
		
		
		// The checks below share one ray and run in order on the same click, so a single click can
		// trigger more than one branch.
		if (Input.GetMouseButtonDown(0)) {
			
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			// The hat gives diary 3 only once, because ButDiary.diary3 is set before the
			// coroutines start.
			if (HatCol.Raycast (ray, out hit, 100.0F) && Inventory.flashLightOn && ButDiary.diary3 == false) {
				ButDiary.diary3 = true;
				StartCoroutine ("BackText");
				StartCoroutine ("Diary3Start");
			}

			
			// A click that also hits the inventory collider is left to the inventory.
			if (JanPosterCol.Raycast (ray, out hit, 100.0F) && numPoster < 4 && InvCol.Raycast (ray, out hit, 100.0F) == false
			    && Inventory.flashLightOn) {
				// Inspections count only after LookHore.takeListHore. The collider is switched off
				// while the message shows, and BackText switches it back on a second later unless
				// numPoster has reached 3. This is why the count stops at 3.
				if (LookHore.takeListHore == true) {
					JanPosterCol.enabled = false;
					numPoster++;
					if (numPoster == 1) {
						//view1
						if (Inventory.lang == 1) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы еще раз смотрите на постер. Картинка у вас в голове проясняется.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You observe the poster. Wait a minute...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu observes le poster. Attends une minute...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie suchen noch einmal auf das Plakat. Alles wird klar.", SendMessageOptions.DontRequireReceiver);
						}
					}
					
					if (numPoster == 2) {
						//view2
						if (Inventory.lang == 1) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Да это же Вавилонская блудница! Вы заметили, что постер немного вздут.", SendMessageOptions.DontRequireReceiver);
						}
						  
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Oh! This is The Whore of Babylon. It's seems like the poster is shaking...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Oh! C'est La Putain de Babylone. On dirait que le poster trembler...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Ja, das ist die Hure von Babylon! Sie merken, dass das Plakat ein wenig geschwollen.", SendMessageOptions.DontRequireReceiver);
					
						}
					}
					
					// Third inspection: the poster sprite goes and the unpulled lever sprite
					// appears. Its collider comes back through BackText.
					if (numPoster == 3) {
						//view3
						if (Inventory.lang == 1) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы прикасаетесь к постеру. Ваша рука проваливается в стену, открывая виду старый ржавый переключатель.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You touch the poster and your arm rips through it. It's a hidden lever.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "En touchant le poster, tu t'écorches le bras. Il s'agit d'un levier caché.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie berühren das Plakat. Ihre Hand fällt in eine Wand, um den Geist alten rostigen Umschalter öffnen.", SendMessageOptions.DontRequireReceiver);
					
						}
						PosterAud.Play ();
						PosterRen.enabled = false;
						LeverOffRen.enabled = true;
					}
					
					StartCoroutine ("BackText");
				}
				// Before the clue, the poster only gets a description and the count stays the
				// same.
				if (LookHore.takeListHore == false) {
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Постер с голой девушкой на каком-то диком звере. У нее привлекательные формы.", SendMessageOptions.DontRequireReceiver);
					}
					
					if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A picture of a naked woman on some kind of a beast. She is attractive.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Une photo d'une femme nue sur une sorte de bête. Elle est attirante.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Poster mit nackten Frau auf einem wilden Tier. Das Mädchen hat eine attraktive Form.", SendMessageOptions.DontRequireReceiver);
					
					}
					
					StartCoroutine ("BackText");
				}
			}
			//Рычаг с девочкой
			if (LeverOnCol.Raycast (ray, out hit, 100.0F) && Inventory.flashLightOn && InvCol.Raycast (ray, out hit, 100.0F) == false) {
				// A freed lever can be pulled once. Its collider goes off and levertriger is set,
				// which stops the dark-room text from then on and keeps the on sprite after a
				// reload.
				if (LeverOpen) {
					LeverOffRen.enabled = false;
					LeverOnRen.enabled = true;
					LeverOnCol.enabled = false;
					levertriger = true;
					LeverOnAud.Play ();
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Теперь рычаг поддается, вы слышите грохот в коридоре.", SendMessageOptions.DontRequireReceiver);
					}
					
					if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You pull the lever and hear a noise in the corridor. Something has fallen.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu tires un levier et tu entends un bruit dans le couloir. Quelque chose vient de tomber.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Nun sind die Hebel bewegt. Sie hören das Rauschen auf dem Flur.", SendMessageOptions.DontRequireReceiver);
					
					}
					// The pull sound comes from the picture object's AudioSource.
					AudioSource LevTrigAud;
					LevTrigAud = GameObject.Find ("picture").GetComponent<AudioSource> ();
					LevTrigAud.Play ();
				}
				// A rusted lever only plays the lever_off sound and shows a text; no state
				// changes.
				if (!LeverOpen) {
					
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы с силой дергаете рычаг, но ржавчина крепко сцепила механизм.", SendMessageOptions.DontRequireReceiver);
					}
					
					if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You pull the lever, but it's stuck. Rust. You gotta remove the rust somehow.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu pousses le levier mais il est rouillé. La rouille. Tu dois enlever la rouille.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie ziehen Hebel, aber der Rost fest festgenagelt Mechanismus.", SendMessageOptions.DontRequireReceiver);
					
					}
					AudioSource lev2;
					lev2 = GameObject.Find("lever_off").GetComponent<AudioSource>();
					lev2.Play();
				}
			}	
			//выбор модификаторов рычага 
			if (LeverOnCol.Raycast (ray, out hit, 100.0F) && InvCol.Raycast (ray, out hit, 100.0F) == false && LeverOpen == false && Inventory.sodaInv
			    == true && Inventory.sodaNum == Inventory.InvetoryObjPick && Inventory.flashLightOn) {
				
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Сода сыпется сквозь механизм на пол, в таком состоянии она не сработает.", SendMessageOptions.DontRequireReceiver);
				}
				
				if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "The soda just went through. It's no use in its current condition.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Le soda est passé à travers. Il n'est pas utile dans de telles conditions...", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Soda strömt durch den Mechanismus des Fußbodens, es funktioniert nicht in diesem Zustand.", SendMessageOptions.DontRequireReceiver);
				
				}
			}
			
			
			// Wet soda frees the lever. LeverOpen becomes true only here, after the pull branch
			// above has already run with the old value, so the lever must be clicked again to pull
			// it.
			if (LeverOnCol.Raycast (ray, out hit, 100.0F) && InvCol.Raycast (ray, out hit, 100.0F) == false && LeverOpen == false && Inventory.sodaWetInv
			    == true && Inventory.sodaNum == Inventory.InvetoryObjPick && Inventory.flashLightOn) {
				
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Сода медленно разъедает ржавчину. Кажется, что теперь рычаг возможно повернуть.", SendMessageOptions.DontRequireReceiver);
				}		
			
				if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "The soda cleans off the rust. The lever seems to work now.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Le soda a enlevé la rouille. Le levier semble maintenant marcher.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Soda isst langsam den Rost entfernt. Es scheint, dass es nun möglich ist, den Hebel zu drehen.", SendMessageOptions.DontRequireReceiver);
				
				}
				LeverOpen = true;
				AudioSource ekranPickSound;
				ekranPickSound = GameObject.Find ("janitors_icon").GetComponent<AudioSource> ();
				ekranPickSound.Play ();
				Inventory.sodaWetInv = false;
				// Removes the soda from the inventory, and items in later slots move down one.
				// Example: with soda in slot 2 and the gun in slot 3, the gun ends in slot 2 and
				// the soda index becomes 0.
				Inventory.InvetoryObjNum--;
				Inventory.InvetoryObjPick = 0;
				if (Inventory.bobinaNum > Inventory.sodaNum)
					Inventory.bobinaNum--;
				if (Inventory.gunNum > Inventory.sodaNum)
					Inventory.gunNum--;
				Inventory.sodaNum = 0;
				
				Inventory.buttonInv1 = false;
				Inventory.buttonInv2 = false;
				Inventory.buttonInv3 = false;
				Inventory.buttonInv4 = false;
				
				// Notifies the inventory objects through buttonPick once the slot numbers have
				// changed.
				GameObject.Find ("Inventory").BroadcastMessage ("buttonPick", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	
	
	//------Hat
	void hideDiary ()
	{
		// Closes diary 3: shows the hat, brings back the controls and the fourth button, restores
		// the lit-room text, fades the blur overlay out and plays the diary sound.
		HatRen.enabled = true;
		GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);
		if (Inventory.lang == 1) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы включаете фонарик — помещение освещается слабым ореолом света. Стена исписана словами. Что за сумасшедший такое натворил.", SendMessageOptions.DontRequireReceiver);
		}
	
		if (Inventory.lang == 2) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You turn on the flashlight. The room is filled with a weak light. Horrific things are written on the wall. What madman lived here?", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 3) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu allumes la lampe torche. La pièce est éclairée d'une faible lumière. D'horribles choses sont écrites sur le mur. Quel fou a vécu ici?", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 4) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie aktivieren die Taschenlampe — der Raum wird durch die schwache Licht beleuchtet. Wand gemalt mit den Worten. Was ist verrückt gemacht wird.", SendMessageOptions.DontRequireReceiver);
		}
		StartCoroutine ("PosterOff");
		Diary3Aud.Play ();

	}
	
	
	IEnumerator Diary3Start ()
	{
		// Plays this object's sound, then wobbles the hat by +20°, -40° and +20° in 2° steps,
		// ending at its starting angle. Each wait is shorter than a usual frame, so each step
		// takes about one frame.
		AudioSource audio = GetComponent<AudioSource> ();
		audio.Play ();
		//rotate!
		for (int t = 0; t < 1; t++) {
			for (int i = 0; i < 10; i++) {
				HatTran.Rotate (0, 0, 2);
				yield return new WaitForSeconds (0.005f);
			}
			
			for (int i = 0; i < 20; i++) {
				HatTran.Rotate (0, 0, -2);
				yield return new WaitForSeconds (0.005f);
			} 
			
			for (int i = 0; i < 10; i++) {
				HatTran.Rotate (0, 0, 2);
				yield return new WaitForSeconds (0.005f);
			} 
		}
		
		// After the wobble, hides the inventory and the controls, opens diary 3, fades the blur in
		// and records diary 3 as owned.
		Inventory.showInventory = false;
		GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("Inventory").BroadcastMessage ("showDiary3", SendMessageOptions.DontRequireReceiver);
		StartCoroutine ("Poster");
		Inventory.diaryNum = 3;
		Inventory.diaryinv = true;
		Diary3Aud.Play ();
		
	}

	IEnumerator Poster ()
	{
		// Fades the blur overlay in from 0 to about 0.55 in 0.05 steps. Each alpha is set after
		// its wait, roughly one step per frame.
		for (float i = 0.0f; i < 0.6f; i += 0.05f) {
			yield return new WaitForSeconds (0.0005f);
			JanBlurRen.color = new Color (1.0f, 1.0f, 1.0f, i);
		}

	}

	/// <summary>
	/// The reverse of Poster; the last step is about 0.05, so the overlay is then cleared.
	/// </summary>
	IEnumerator PosterOff ()
	{
		// Starts at 0.6, just above the last alpha that Poster sets.
		for (float i = 0.6f; i > 0.0f; i -= 0.05f) {
			
			yield return new WaitForSeconds (0.0005f);
			JanBlurRen.color = new Color (1.0f, 1.0f, 1.0f, i);
		}
		JanBlurRen.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);

	}

	IEnumerator BackText ()
	{
		// After one second, makes the poster clickable again, or the lever if it is revealed and
		// still unpulled. The flashlight state is not checked here.
		yield return new WaitForSeconds (1.0f);
		if (numPoster != 3) {
			JanPosterCol.enabled = true;
		}
		if (numPoster == 3 && !levertriger) {
			LeverOnCol.enabled = true;
		}
	}

	IEnumerator CreepShow ()
	{
		// Hides the creep sprite 3.5 s after it appears and clears the first two inventory
		// buttons. The animator stays enabled.
		yield return new WaitForSeconds (3.5f); 
		CreepRen.enabled = false;
		Inventory.buttonInv1 = false;
		Inventory.buttonInv2 = false;
	}
}
