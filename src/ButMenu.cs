/*
 * Drives the main menu scene. On start it keeps the screen awake, silences the house ambience,
 * widens the camera on narrow screens and writes the button labels in the chosen language. The
 * button handlers open outside pages, start a new game, continue from a save, cycle and store the
 * language, or quit. A new game clears the static progress flags and counters kept on other
 * classes before it loads the first scene. A continue fades the screen and broadcasts a load
 * message. Language, save presence and all game progress live in static fields, so this class
 * reads and resets state it shares with the rest of the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class ButMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // -1 is Unity's never-sleep value, so the device does not dim or lock while the menu waits
        // for input.
        Screen.sleepTimeout = -1;


        // GameObject.Find returns null when no object has this name, which would make the next
        // line throw, so the ambience object must exist in this scene.
        AudioSource morn = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
        morn.Stop();




        // The cast forces float division; with integer division 1920/1080 would give 1 and every
        // screen would count as narrow. A 4:3 screen (1024/768 ≈ 1.33) gets the larger 6.5
        // orthographic size so more of the scene fits across, while 16:9 (≈ 1.78) keeps the
        // camera's own size.
        if (((float)Screen.width / Screen.height) < 1.4f)
        {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
        }

        // Labels are written here once the scene starts, and again from SettBut whenever the
        // language changes.
        perevod();


    }

    /// <summary>
    /// Opens a store page outside the game; no game state changes.
    /// </summary>
    public void Market()
    {
        
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ObvoVo.TheDarkestWoodsFull");

    }

    public void Donate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ObvoVo.TheDarkestWoodsFull");

    }

    public void GameJolt()
    {
        Application.OpenURL("http://gamejolt.com/games/the-darkest-woods/91188");

    }

    public void YouTube()
    {


        // Language 1 gets a different social page, matching the icon perevod loads for that
        // language; every other value opens a video search.
        if (Inventory.lang == 1)
        {
            Application.OpenURL("https://vk.com/priroza");

        }
        else
        {
            Application.OpenURL("http://www.youtube.com/results?search_query=The+Darkest+Woods");
        }
    }

    /// <summary>
    /// Both scene coroutines wait half a second so the fade and click sound can play before the
    /// scene is replaced.
    /// </summary>
    IEnumerator Wood()
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("Scane1");

    }
    IEnumerator House()
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("Scane12");

    }

    /// <summary>
    /// Started by ContBut only when a save exists. The fade begins first, then after 0.5 s every
    /// component under ContrlPanel with a loadPosition method is asked to restore the saved game;
    /// DontRequireReceiver keeps objects without that method from raising errors.
    /// </summary>
    IEnumerator Load()
    {
        GameObject.Find("Fon").BroadcastMessage("Black", SendMessageOptions.DontRequireReceiver);
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("ContrlPanel").BroadcastMessage("loadPosition", SendMessageOptions.DontRequireReceiver);
        

    }

    /// <summary>
    /// New Game fades the screen, plays the click, clears all progress held in static fields, then
    /// loads the first scene through Wood.
    /// </summary>
    public void StartBut()
    {
        GameObject.Find("Fon").BroadcastMessage("Black", SendMessageOptions.DontRequireReceiver);
        AudioSource sound = GameObject.Find("NewGameBut").GetComponent<AudioSource>();
        sound.Play();



        // Static fields survive scene loads, so without this reset a new game would inherit items,
        // opened doors and triggered scares from the previous run. Any new static progress field
        // must be cleared here too.
        Inventory.flashLightOn = false;
        aOpen.seeHead = false;

        ShowJanitor.levertriger = false;
        LookMashinka.keyKonami = false;
        LookHore.takeListHore = false;
        Inventory.keyWoods = false;
        AtticStolbs.WormDead = false;
        Inventory.gunActive = false;
        AtticStolbs.DingDong = false;
        runMan.runManDead = false;
        Woods.showBut = false;
        runMan.WoodsDoorOpen = false;

        ShowJanitor.LeverOpen = false;
        BathroomGhost.OpenBathroom = false;
        Water.water = false;
        Inventory.sodaInv = false;
        ButHallway.opendoorHallway = false;
        AtticHole.gone = false;
        Inventory.sodaWetInv = false;

        Inventory.axeInv = false;
        Inventory.keyHoreInv = false;
        LocketJanitor.janitorLock1 = false;
        LocketJanitor.janitorLock2 = false;
        LocketJanitor.janitorLock3 = false;
        LocketJanitor.janitorLockOpen = false;
        AtticStolbs.WormScreamer = false;
        Open203.openDoor203 = false;
        LookMashinka.keyHandsome = false;

        UnderBed.darkroom = false;
        DarkScreamer.svettriger = false;
        Inventory.keyJanitorInv = false;
        Inventory.gunInv = false;
        DarkScreamer.offscreamer = false;
        OpenLock.lockOpen = false;
        OpenJanitor.openDoorJanitor = false;
        PlayBobina.key5found = false;
        ShowJanitor.hattriger = false;
        ShowDoll.dollaud = false;
        OpenHealth.bobinaHealthDel = false;
        Inventory.flashlightInv = false;
        DarkScreamer.screamerDarkStart = false;
        UnderBed.darkroom = false;
        Phone.openPicMan = false;
        KeyHealth.HealthOpened = false;
        ButHall.right = false;
        cartinaPush.cartdown = false;
        PushStomat.ManOpen = false;
        PlayBobina.key3found = false;
        PlayBobina.key4found = false;
        OpenDinner.openDoorDinner = false;
        HeartSound.heartSound = false;
        Inventory.svabrInv = false;

        Inventory.keyDinnerInv = false;

        PlayBobina.key2found = false;
        ButDiary.diary3 = false;
        ButDiary.diary2 = false;
        ButDiary.diary1 = false;
        Inventory.keyHealthInv = false;

        ManFall.manfall = false;
        Number1.num1Gues = false;
        Number2.num2Gues = false;
        Number3.num3Gues = false;
        Number4.num4Gues = false;
        Number5.num5Gues = false;
        Number6.num6Gues = false;
        Number7.num7Gues = false;
        Number8.num8Gues = false;


        chemodan.Lock1Open = false;
        chemodan.Lock2Open = false;


        PlayBobina.playerPlay = false;
        PlayBobina.playerPause = false;





        aOpen.shtorOpen = false;
        CrestDrop.crestDrop = false;
        Inventory.bobinaInv = false;
        Inventory.scalpelInv = false;
        OpenDoor.rightbutclose = false;
        Inventory.diaryinv = false;
        crestHit.crestInventory = false;
        Inventory.keyinv = false;
        Inventory.combinv = false;
        // Counters go back to 0 rather than false, so hook and hang counts start from none.
        HangHit.hangNum = 0;
        HookHit.hookNum = 0;

        Inventory.putingDoll = false;
        Inventory.dollInventory = false;
        Inventory.showInventory = false;
        HangHit.hangInventory = false;
        HookHit.hookInventory = false;
        Inventory.buttonInv1 = false;
        Inventory.buttonInv2 = false;
        Inventory.buttonInv3 = false;
        Inventory.buttonInv4 = false;
        Inventory.buttonInv5 = false;
        Inventory.buttonInv6 = false;

        crestcoliderman.mangone = false;

        Inventory.hangtriger = false;
        Inventory.hooktriger = false;
        Inventory.pianotriger = false;
        Inventory.pianotriger2 = false;
        Inventory.crestinv = false;
        Inventory.dollinv = false;
        crestHit.scane2text = false;
        crestHit.soundCry2 = false;
        crestHit.textBaby = false;
        crestHit.scane3text = false;
        PuttingDoll.puttingDollText = false;
        OpenDoor.textLock = false;
        crestHit.crestVisible = false;
        crestHit.girlVisible = false;
        // The only flag set to true here: this trigger starts armed in a fresh game.
        crestHit.trigerCrest1 = true;
        HandShow.handshow = false;
        ButHall.manHallGone = false;

        // Numeric progress, item counts and text indexes all return to 0.
        HeartSound.showTextTutorial = 0;

        Inventory.keyHealthNum = 0;
        Inventory.InvetoryObjNum = 0;
        Inventory.keyWoodsNum = 0;
        ShowJanitor.numPoster = 0;

        Inventory.sodaNum = 0;
        Inventory.axeNum = 0;
        Inventory.keyHoreNum = 0;
        Inventory.gunNum = 0;
        Inventory.flashLightNum = 0;
        Inventory.keyJanitorNum = 0;
        OpenLock.openLock = 0;
        Inventory.bobinaKol = 0;
        Inventory.svabrNum = 0;
        Inventory.diaryNum = 0;
        Inventory.keyDinnerNum = 0;
        Inventory.scalpelNum = 0;
        Inventory.bobinaNum = 0;
        TextHallway.hallwayText = 0;
        Inventory.levelnumber = 0;
        Inventory.wellscreamer = 0;
        WhiteIn.manchange = 0;
        ButLeftHouse.firstLook = 0;
        ButHall.hallText = 0;
        ListColid.listText = 0;



        



        // Started by its name string, so renaming Wood breaks this call at run time rather than at
        // compile time.
        StartCoroutine("Wood");
    }

    /// <summary>
    /// CreateLoad tells whether a save exists. With a save the click sound plays and Load runs;
    /// without one only the refusal sound on No plays and the menu stays open.
    /// </summary>
    public void ContBut()
    {

        if (ButPaused.CreateLoad == true)
        {
            AudioSource sound = GameObject.Find("NewGameBut").GetComponent<AudioSource>();
            sound.Play();
            StartCoroutine("Load");
        }
        if (ButPaused.CreateLoad == false)
        {
            AudioSource sound = GameObject.Find("No").GetComponent<AudioSource>();
            sound.Play();
        }
    }

    /// <summary>
    /// Writes the menu labels for Inventory.lang 1 to 4; any other value leaves them untouched. The
    /// Continue label is full white when a save exists and greyed to 0.8 when not, matching what
    /// ContBut allows. Language 1 also swaps the video icon for vk_icon loaded from Resources; the
    /// others load ytb.
    /// </summary>
    void perevod()
    {
        if (Inventory.lang == 1)
        {
            if (ButPaused.CreateLoad == true)
            {
                Text cont = GameObject.Find("ContinText").GetComponent<Text>();
                cont.text = "Продолжить";
                cont.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (ButPaused.CreateLoad == false)
            {
                Text cont = GameObject.Find("ContinText").GetComponent<Text>();
                cont.text = "Продолжить";
                cont.GetComponent<Text>().color = new Color(0.8f, 0.8f, 0.8f, 1f);
            }

            

            Text sett = GameObject.Find("SettingsText").GetComponent<Text>();
            sett.text = "Язык";

            Image yt = GameObject.Find("YouTube").GetComponent<Image>();
            yt.sprite = Resources.Load<Sprite>("vk_icon");

            Text exit = GameObject.Find("ExitText").GetComponent<Text>();
            exit.text = "Выход";

            Text start = GameObject.Find("NewGameText").GetComponent<Text>();
            start.text = "Новая игра";

        }
        if (Inventory.lang == 2)
        {
            if (ButPaused.CreateLoad == true)
            {
                Text cont = GameObject.Find("ContinText").GetComponent<Text>();
                cont.text = "Continue";
                cont.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (ButPaused.CreateLoad == false)
            {
                Text cont = GameObject.Find("ContinText").GetComponent<Text>();
                cont.text = "Continue";
                cont.GetComponent<Text>().color = new Color(0.8f, 0.8f, 0.8f, 1f);
            }

            Text sett = GameObject.Find("SettingsText").GetComponent<Text>();
            sett.text = "Language";
            Image yt = GameObject.Find("YouTube").GetComponent<Image>();
            yt.sprite = Resources.Load<Sprite>("ytb");

            Text exit = GameObject.Find("ExitText").GetComponent<Text>();
            exit.text = "Exit";

            Text start = GameObject.Find("NewGameText").GetComponent<Text>();
            start.text = "New Game";

        }
        if (Inventory.lang == 3)
        {
            if (ButPaused.CreateLoad == true)
            {
                Text cont = GameObject.Find("ContinText").GetComponent<Text>();
                cont.text = "Continuer";
                cont.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (ButPaused.CreateLoad == false)
            {
                Text cont = GameObject.Find("ContinText").GetComponent<Text>();
                cont.text = "Continuer";
                cont.GetComponent<Text>().color = new Color(0.8f, 0.8f, 0.8f, 1f);
            }

            Text sett = GameObject.Find("SettingsText").GetComponent<Text>();
            sett.text = "Langage ";

            Image yt = GameObject.Find("YouTube").GetComponent<Image>();
            yt.sprite = Resources.Load<Sprite>("ytb");

            Text exit = GameObject.Find("ExitText").GetComponent<Text>();
            exit.text = "Quitter";

            Text start = GameObject.Find("NewGameText").GetComponent<Text>();
            start.text = "Nouvelle partie";




        }
        if (Inventory.lang == 4)
        {
            if (ButPaused.CreateLoad == true)
            {
                Text cont = GameObject.Find("ContinText").GetComponent<Text>();
                cont.text = "Fortsetzen";
                cont.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (ButPaused.CreateLoad == false)
            {
                Text cont = GameObject.Find("ContinText").GetComponent<Text>();
                cont.text = "Fortsetzen";
                cont.GetComponent<Text>().color = new Color(0.8f, 0.8f, 0.8f, 1f);
            }

            Text sett = GameObject.Find("SettingsText").GetComponent<Text>();
            sett.text = "Sprache";

            Image yt = GameObject.Find("YouTube").GetComponent<Image>();
            yt.sprite = Resources.Load<Sprite>("ytb");

            Text exit = GameObject.Find("ExitText").GetComponent<Text>();
            exit.text = "Ausgang";

            Text start = GameObject.Find("NewGameText").GetComponent<Text>();
            start.text = "Neues Spiel";



        }


    }


    /// <summary>
    /// Cycles the language 1→2→3→4→1, so 4 wraps to 1 and 2 becomes 3, while 0 becomes 1. The value
    /// is saved under the lang key so it lasts between sessions, then perevod redraws the labels.
    /// </summary>
    public void SettBut()
    {
        AudioSource sound = GameObject.Find("NewGameBut").GetComponent<AudioSource>();
        sound.Play();

        if (Inventory.lang == 4)
        {
            Inventory.lang = 1;
        }
        else
        {
            Inventory.lang++;
        }

        PlayerPrefs.SetInt("lang", Inventory.lang);

        perevod();

    }

    /// <summary>
    /// Quit does not wait for the click sound to finish, so the sound may be cut off; in the editor
    /// Quit does nothing.
    /// </summary>
    public void WxitBut()
    {
        AudioSource sound = GameObject.Find("ExitBut").GetComponent<AudioSource>();
        sound.Play();

        Application.Quit();

    }


}
