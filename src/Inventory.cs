/*
 * Keeps the carried-item state in static flags and slot-position counters, draws it on every GUI
 * pass as a row of clickable icons along the top of the screen, and shows localized diary pages
 * and help panels. Start copies every database item into the inventory and slots lists, so each
 * icon is fetched by a fixed index into slots, and it also settles the text language. OnGUI calls
 * DrawInventory to draw the empty frame row, then calls one Add method per held item. Most Add
 * methods read a position counter to choose a column, and on a click they toggle a
 * column-selection flag through button1pick to button4pick, which recompute InvetoryObjPick.
 * Update watches those flags and turns a selected hook and hang pair into one combined item. The
 * diary and help methods build UI panels from prefabs under the object named Canvas, and the close
 * handlers destroy the panel and broadcast hideDiary to a named scene object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;


/// <summary>
/// A MonoBehaviour that survives scene loads and keeps almost all of its state in public static
/// fields, so any script can reach flags such as showInventory, buttonInv1 or lang through the
/// class name rather than through this instance. The instance itself supplies the item textures
/// through its lists, the panel prefabs and the Unity callbacks that draw and react to clicks.
/// </summary>
public class Inventory : MonoBehaviour {
    
    public int slotsX, slotsY;
    /// <summary>
    /// Resolved in Start from the object tagged Item Database. Only its items list is read, and
    /// only while Start fills the two lists below, so later changes to the database do not reach
    /// the icons drawn here.
    /// </summary>
    public ItemDatabase database;
    /// <summary>
    /// Held flags for each item. OnGUI reads them on every GUI pass to decide which Add method to
    /// call, and showInventory gates all of them. combinv is raised by Update when the hook and
    /// hang are merged. dollinv and crestinv are set when the doll or crest icon is clicked in
    /// column 1. keyWoods has no Inv suffix but plays the same role for AddkeyWoods as the other
    /// flags do for their methods.
    /// </summary>
    public static bool showInventory = false, dollinv = false, dollInventory = false, crestinv = false, combinv = false, keyinv = false, diaryinv = false, 
        bobinaInv = false, scalpelInv = false, svabrInv = false, flashlightInv = false, keyDinnerInv = false, keyHealthInv = false, keyJanitorInv = false, 
        gunInv = false, sodaInv = false, sodaWetInv = false, keyHoreInv = false, axeInv = false, keyWoods = false, gunActive = false;
    /// <summary>
    /// Column positions, counted 1 to 4 from the left, for the held items. The Add methods turn 1,
    /// 2, 3 and 4 into x offsets of Screen.width/4, /3, /2.4 and /2, so a value outside the range a
    /// given method handles leaves that item undrawn even when its flag is set. bobinaKol is not a
    /// position: ShowHelp compares it with 1, 2 and 3 to choose hints. inventoryRestruct shifts
    /// several of these positions left.
    /// </summary>
    public static int bobinaNum = 0, scalpelNum = 0, svabrNum = 0, keyDinnerNum = 0, keyHealthNum = 0, keyJanitorNum = 0, flashLightNum = 0, gunNum = 0,
        sodaNum = 0, keyHoreNum = 0, axeNum = 0, keyWoodsNum = 0, diaryNum = 0, bobinaKol;
    /// <summary>
    /// Once putingDoll is set, Update destroys the DollColider object in build index 4, AddDoll
    /// stops drawing the doll, and AddCrest moves the crest icon into column 1.
    /// </summary>
    public static bool putingDoll, mandead, pianotriger, pianotriger2;
    public static int wellscreamer;
    /// <summary>
    /// Toggled by clicking the flashlight icon rather than through the column-selection flags.
    /// While it is true, that icon is tinted gray.
    /// </summary>
    public static bool flashLightOn = false;
    /// <summary>
    /// Selection flags for columns 1 to 6. A true flag tints its icon gray and blocks most clicks
    /// on the other columns. button1pick to button4pick flip flags 1 to 4, and Update clears flags
    /// 1 to 3 when it makes the combined item.
    /// </summary>
    public static bool buttonInv1, buttonInv2, buttonInv3, buttonInv4, buttonInv5, buttonInv6;
    /// <summary>
    /// buttonPick recomputes InvetoryObjPick after every selection change made through the pick
    /// helpers. It becomes the lowest selected column from 1 to 4, or 0 when none of those is
    /// selected.
    /// </summary>
    public static int InvetoryObjNum, InvetoryObjPick;
    /// <summary>
    /// Flipped on every accepted click of the hang or hook icon, whichever column it sits in, in
    /// step with that column's selection flag.
    /// </summary>
    public static bool hangtriger = false, hooktriger = false;
    /// <summary>
    /// Filled in Start with the database items in database order, so that inventory[i] and
    /// database.items[i] match for every i.
    /// </summary>
    public List<Item> inventory = new List<Item>();
    /// <summary>
    /// Read by fixed index in every draw method. The indices are: 0 crest, 1 doll, 2 hang, 3 hook,
    /// 4 merged hook and hang, 5 key, 6 diary, 7 bobina, 8 scalpel, 9 svabr, 10 keyDinner, 11
    /// keyHealth, 12 flashlight, 13 gun, 14 soda, 15 sodaWet, 16 keyHore, 17 axe, 18 keyJanitor, 19
    /// keyWoods and 20 the empty frame. The database therefore needs at least 21 items, or drawing
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public List<Item> slots = new List<Item>();
    /// <summary>
    /// Set to the active scene's build index when the diary icon is clicked, before the Diary scene
    /// replaces that scene.
    /// </summary>
    public static int levelnumber;
    public static int LabelSize;
    public static int ButtonSize;
    /// <summary>
    /// Rectangles near the bottom-left and bottom-right corners. Start computes them from the
    /// screen size at that moment, so a later resolution change does not move them.
    /// </summary>
    public static Rect leftbut, rightbut;
    /// <summary>
    /// Chosen once in Start. Every text method compares it with 1 to 4 only, so any other value,
    /// such as the 0 that PlayerPrefs.GetInt returns for an absent key, leaves the prefab's own
    /// text in place.
    /// </summary>
    public static int lang;
    /// <summary>
    /// Runtime instances of the prefabs below. Each field holds only the latest panel created, so
    /// opening a second panel of the same kind before closing the first leaves the earlier one
    /// without a reference for the hide methods to destroy.
    /// </summary>
    GameObject HelpObj, DiaryObj, smallDiaryObj, endDiaryObj;
    /// <summary>
    /// Serialized prefab references. The root of DiaryObjPref, smallDiaryObjPref and
    /// endDiaryObjPref each needs a Button, because the show methods call
    /// GetComponent&lt;Button&gt;() on the new instance and attach the close handler there.
    /// HelpObjPref needs an object named HelpText with a Text component.
    /// </summary>
    public GameObject HelpObjPref, DiaryObjPref, smallDiaryObjPref, endDiaryObjPref;

    /// <summary>
    /// Runs once before the first frame. It keeps the object alive across scenes, builds the item
    /// lists, sizes the two corner rectangles and settles lang. Later methods depend on all of
    /// this, since OnGUI indexes slots and every text method compares lang.
    /// </summary>
    void Start()
    {
        // Passing the component keeps its GameObject through scene loads, provided it is a root
        // object. The lists, the instance fields and running coroutines such as DiaryOpen
        // therefore survive the load of the Diary scene.
        DontDestroyOnLoad(this);
        // FindGameObjectWithTag returns null when no active object has the tag, and GetComponent
        // then throws NullReferenceException. If the tag is not defined in the project, Unity
        // throws UnityException instead.
        database = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();
        

        LabelSize = 50;
        ButtonSize = 54;
        // The float cast matters here. Plain int division of width by height would give 1 for both
        // 1024x768 and 1920x1080. With the cast, 1024/768 is about 1.33, below 1.4, so 4:3-like
        // screens take this branch, while a 1.78 widescreen takes the else branch.
        if (((float)Screen.width / Screen.height) < 1.4f)
        {
            // At 1024x768 this gives x = 1024/63.5 ≈ 16.1, y = 768/1.11 ≈ 691.9, width 204.8 and
            // height 64. The rectangle's bottom edge is therefore at about 755.9, roughly 12
            // pixels above the screen edge.
            leftbut = new Rect((Screen.width / 63.5f), (Screen.height / 1.11f), (Screen.width / 5f), (Screen.height / 12f));
            // width/1.265 places the right rectangle at about 809.5 on a 1024-wide screen. Adding
            // its width of 204.8 ends it near 1014.3, which mirrors the left rectangle's margin of
            // about 16 pixels.
            rightbut = new Rect((Screen.width / 1.265f), (Screen.height / 1.11f), (Screen.width / 5f), (Screen.height / 12f));
        }
        else
        {
            // On wider screens only the vertical divisor changes. At 1920x1080, y = 1080/1.15 ≈
            // 939.1 and the height is 90, so the bottom edge is at about 1029.1, or 95 percent of
            // the height, against about 98 percent in the narrow layout.
            leftbut = new Rect((Screen.width / 63.5f), (Screen.height / 1.15f), (Screen.width / 5f), (Screen.height / 12f));
            rightbut = new Rect((Screen.width / 1.265f), (Screen.height / 1.15f), (Screen.width / 5f), (Screen.height / 12f));
        }

        // Each iteration appends a new Item to both lists and then overwrites that entry with the
        // database item, so both lists end up mirroring database.items index for index. An empty
        // database leaves both lists empty, and every draw method would then fail on its slots
        // index.
        for (int i = 0; i < database.items.Count; i++)
        {
            slots.Add(new Item());
            inventory.Add(new Item());
            inventory[i] = database.items[i];
            slots[i] = inventory[i];
        }

        // CreateLoad becomes true only when the stored string is exactly "true". An absent key
        // never equals "true", so a first run falls through to the system-language branch.
        ButPaused.CreateLoad = (PlayerPrefs.GetString("CreateLoad") == "true");
        if (ButPaused.CreateLoad)
        {
            // A loaded game restores the stored lang, so the language chosen earlier wins over the
            // system language. If the lang key was never written, GetInt returns 0 and no text
            // branch will match.
            lang = PlayerPrefs.GetInt("lang");
        }
        else
        {
            // lang codes: 1 is Russian, shared by Ukrainian and Belarusian systems; 2 is English
            // and the default for any other language; 3 is French; 4 is German.
            if ((Application.systemLanguage == SystemLanguage.Russian) || (Application.systemLanguage == SystemLanguage.Ukrainian) || (Application.systemLanguage == SystemLanguage.Belarusian))
            {
                lang = 1;
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                lang = 3;
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                lang = 4;
            }
            else
            {
                lang = 2;
            }
        }
    }

    /// <summary>
    /// Runs every frame, before that frame's OnGUI passes. It handles two state changes the GUI
    /// depends on: removing the doll trigger once the doll is placed, and merging a selected hook
    /// and hang into one item.
    /// </summary>
    void Update()
    {

        // This check repeats every frame while putingDoll stays true, so a DollColider is removed
        // even if it only appears after the flag was set, as long as the active scene is build
        // index 4.
        if (putingDoll == true)
        {
            if (SceneManager.GetActiveScene().buildIndex == 4)
            {
                // FindWithTag returns a single active object with the tag, so at most one
                // DollColider is destroyed per frame.
                GameObject DollObj = GameObject.FindWithTag("DollColider");
                Destroy(DollObj);
            }

        }

        // The merge needs the hook and the hang both held and column 2 selected. The partner
        // column is 3 when the crest is held, since the crest then occupies column 1, or column 1
        // when it is not. Example with the crest held: hang at 2 and hook at 3 give buttonInv2 and
        // buttonInv3 true, so both halves of the condition hold and the merge runs.
        if (((buttonInv3 == true && crestHit.crestInventory == true) || (buttonInv1 == true && crestHit.crestInventory == false)) && (buttonInv2 == true && HookHit.hookInventory == true && HangHit.hangInventory == true))
        {
            // Clearing the three selections and both held flags in one step stops OnGUI from
            // calling AddHang and AddHook. It also lets AddHookAndHang accept clicks, since that
            // method requires hangInventory to be false. buttonPick is not called here, so
            // InvetoryObjPick keeps its last value until the next pick.
            buttonInv1 = false; buttonInv2 = false; buttonInv3 = false; HookHit.hookInventory = false; HangHit.hangInventory = false;
            // combinv makes OnGUI call AddHookAndHang. It also turns off the separate hang and
            // hook branches, whose draw conditions all require combinv to be false.
            combinv = true;
        }
        
    }
    
    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event, so both the drawing and
    /// the GUI.Button click checks run in every pass. Paint order follows call order, which is why
    /// DrawInventory runs first and the item icons land on top of the empty frames.
    /// </summary>
    void OnGUI()
    {
        

        // While ButDiary.openDiary is true, nothing here is drawn. DiaryOpen sets it just before
        // loading the Diary scene, which keeps the inventory row hidden there.
        if (!ButDiary.openDiary)
        {
            // Build indices 0, 23 and 24 never show the inventory row, whatever showInventory
            // says.
            if ((SceneManager.GetActiveScene().buildIndex != 0) && (SceneManager.GetActiveScene().buildIndex != 23) && (SceneManager.GetActiveScene().buildIndex != 24))
            {

                // showInventory gates both the frame row and every icon below. Each icon method is
                // also entered only while its own held flag is true, and most of them recheck that
                // flag together with a position counter before drawing.
                if (showInventory == true)
                {
                    DrawInventory();
                }

                if (dollInventory == true && showInventory == true)
                {
                    AddDoll();
                }

                // The crest method is entered whenever the crest is held. Inside, it chooses
                // column 1 or column 2 from the doll flags.
                if (crestHit.crestInventory == true && showInventory == true)
                {
                    AddCrest();
                }



                if (HangHit.hangInventory == true && showInventory == true)
                {
                    AddHang();
                }

                if (HookHit.hookInventory == true && showInventory == true)
                {
                    AddHook();
                }

                // combinv is raised by Update. AddHookAndHang then checks keyinv and
                // crestHit.crestInventory to choose column 1 or 2.
                if (combinv == true && showInventory == true)
                {
                    AddHookAndHang();
                }

                if (keyinv == true && showInventory == true)
                {
                    AddKey();
                }

               
                // The diary icon has a fixed position of its own, and clicking it opens the diary
                // instead of toggling a column selection.
                if (diaryinv == true && showInventory == true)
                {
                    AddDiary();
                }

                if ((bobinaInv == true) && (showInventory == true))
                {
                    AddBobina();
                }

                if ((scalpelInv == true) && (showInventory == true))
                {
                    AddScalpel();
                }

                if ((svabrInv == true) && (showInventory == true))
                {
                    AddSvaber();
                }

                if ((keyDinnerInv == true) && (showInventory == true))
                {
                    AddKeyDinner();
                }

                if ((keyHealthInv == true) && (showInventory == true))
                {
                    AddKeyHealth();
                }

                // The flashlight icon switches a light state rather than a column selection,
                // unlike the icons around it.
                if ((flashlightInv == true) && (showInventory == true))
                {
                    AddFlashLight();
                }

                if ((keyJanitorInv == true) && (showInventory == true))
                {
                    AddKeyJanitor();
                }

                if ((gunInv == true) && (showInventory == true))
                {
                    AddRevolver();
                }

                if ((sodaInv == true) && (showInventory == true))
                {
                    AddSoda();
                }

                if ((sodaWetInv == true) && (showInventory == true))
                {
                    AddSodaWet();
                }

                if ((keyHoreInv == true) && (showInventory == true))
                {
                    AddkeyHore();
                }

                if ((axeInv == true) && (showInventory == true))
                {
                    AddAxe();
                }

                // keyWoods is the held flag for this item, and AddkeyWoods reads it together with
                // keyWoodsNum.
                if ((keyWoods == true) && (showInventory == true))
                {
                    AddkeyWoods();
                }
            }
        }
    }

    

    /// <summary>
    /// Draws the doll in column 1 while it is held and not yet placed. A click is acted on only
    /// while columns 2 and 3 are unselected. It toggles column 1's selection and sets dollinv,
    /// which stays true even when a later click deselects the column.
    /// </summary>
    public void AddDoll()
    {
        if (dollInventory == true && putingDoll == false)
        {
            if (buttonInv1)
            {
                // Gray marks the selected column. GUI.color keeps that tint for every GUI call
                // that follows until something sets it back, which is why the later Add methods
                // begin by setting it to white.
                GUI.color = Color.gray;
            }

                // All item icons share one square size, width/12 on each side, and column 1 sits
                // at x = width/4. On a 1200-pixel-wide screen that is a 100-pixel square starting
                // at x = 300.
                Rect slotDollRect = new Rect((Screen.width / 4f), 0, (Screen.width / 12f), (Screen.width / 12f));
                // slots[1] supplies the doll texture. DrawTexture is called before Button, so the
                // invisible GUIStyle.none button sits over the picture and catches the click
                // there.
                GUI.DrawTexture(slotDollRect, slots[1].itemTexture);

            // GUI.Button is evaluated first in the condition, so the invisible button still takes
            // the click when the later tests on columns 2 and 3 refuse it.
            if (GUI.Button(slotDollRect, string.Empty, GUIStyle.none) && buttonInv2 == false && buttonInv3 == false)
            {
                button1pick();
                dollinv = true;
            }


        }
    }

    /// <summary>
    /// Puts the crest in column 1 when no doll is held or once the doll has been placed, and in
    /// column 2 while the doll is held. Only a click in column 1 sets crestinv.
    /// </summary>
    public void AddCrest()
    {
        GUI.color = Color.white;
        // && binds tighter than ||, so this reads as (crest held and no doll) or doll placed.
        if (crestHit.crestInventory == true && dollInventory == false || putingDoll == true)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slotCrestRect = new Rect((Screen.width / 4f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotCrestRect, slots[0].itemTexture);
            
            if (GUI.Button(slotCrestRect, string.Empty, GUIStyle.none) && buttonInv2 == false && buttonInv3 == false)
            {
                button1pick();
                crestinv = true;
            }


        }

        // While the doll occupies column 1, the crest moves one column right, to width/3. At 1200
        // wide that is x = 400, directly next to the doll's square from 300 to 400.
        if (dollInventory == true)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }
                
                Rect slotCrestRect = new Rect((Screen.width / 3f), 0, (Screen.width / 12f), (Screen.width / 12f));
                GUI.DrawTexture(slotCrestRect, slots[0].itemTexture);

                // A column-2 click needs columns 1 and 3 unselected, and it only toggles the
                // selection. crestinv is not touched from this column.
                if (GUI.Button(slotCrestRect, string.Empty, GUIStyle.none) && buttonInv3 == false && buttonInv1 == false)
                {
                    button2pick();
                }

         }
    }

    /// <summary>
    /// Draws the hang icon in the column given by HangHit.hangNum, 1 to 3, until combinv merges it
    /// away. Every accepted click toggles both that column's selection and hangtriger. Columns 2
    /// and 3 carry extra conditions, so that a hang selected together with the hook forms the
    /// neighbouring pair Update looks for.
    /// </summary>
    public void AddHang()
    {
        GUI.color = Color.white;
        if (HangHit.hangNum == 1 && combinv == false)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slotHangRect = new Rect((Screen.width / 4f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotHangRect, slots[2].itemTexture);

            // A column-1 click is accepted whatever the other columns hold.
            if (GUI.Button(slotHangRect, string.Empty, GUIStyle.none))
            {
                button1pick();
                hangtriger = !hangtriger;
            }

        }

        if ((HangHit.hangNum == 2) && (combinv == false))
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slotHangRect = new Rect((Screen.width / 3f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotHangRect, slots[2].itemTexture);

            if (GUI.Button(slotHangRect, string.Empty, GUIStyle.none))
            {
                // The hang in column 2 may be picked when the hook is in column 1 and column 3 is
                // free, or when the hook is in column 3, or not held (hookNum 0), and column 1 is
                // free. Example: crest in column 1, hang at 2, hook at 3, nothing selected.
                // Clicking the hang passes the second test, and selecting the hook next gives
                // Update the buttonInv2 and buttonInv3 pair it merges.
                if ((((buttonInv3 == false) && (HookHit.hookNum == 1)) || ((buttonInv1 == false) && (HookHit.hookNum == 3)) || ((buttonInv1 == false) && (HookHit.hookNum == 0))))
                {
                    button2pick();
                    hangtriger = !hangtriger;
                }
            }
        }

        if (HangHit.hangNum == 3 && combinv == false)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slotHangRect = new Rect((Screen.width / 2.4f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotHangRect, slots[2].itemTexture);

            // In column 3 the hang can be selected only while column 1 is free, which leaves
            // column 2 as its only possible partner.
            if (GUI.Button(slotHangRect, string.Empty, GUIStyle.none) && buttonInv1 == false)
            {
                button3pick();
                hangtriger = !hangtriger;
            }
        }
    }

    /// <summary>
    /// Mirrors AddHang for HookHit.hookNum and slots[3]. Its column-2 test looks at the hang's
    /// position rather than the hook's own, so together the two methods let a neighbouring hook and
    /// hang be selected as a pair.
    /// </summary>
    public void AddHook()
    {
        GUI.color = Color.white;
        if (HookHit.hookNum == 1 && combinv == false)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slotHookRect = new Rect((Screen.width / 4f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotHookRect, slots[3].itemTexture);

            if (GUI.Button(slotHookRect, string.Empty, GUIStyle.none))
            {
                button1pick();
                // hooktriger flips on every accepted click, so after an even number of clicks it
                // is back at its starting value.
                hooktriger = !hooktriger;
            }
        }

        if (HookHit.hookNum == 2 && combinv == false)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }
            
            Rect slotHookRect = new Rect((Screen.width / 3f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotHookRect, slots[3].itemTexture);

            if (GUI.Button(slotHookRect, string.Empty, GUIStyle.none))
            {
                // Example: no crest, hang at 1, hook at 2, column 3 free. Clicking the hook passes
                // the first test, and with the hang also selected Update sees buttonInv1 and
                // buttonInv2 together with crestInventory false, and merges them.
                if ((((buttonInv3 == false) && (HangHit.hangNum == 1)) || ((buttonInv1 == false) && (HangHit.hangNum == 3)) || ((buttonInv1 == false) && (HangHit.hangNum == 0))))
                {
                    button2pick();
                    hooktriger = !hooktriger;
                }
            }
        }

        if (HookHit.hookNum == 3 && combinv == false)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }
            // Column 3 uses x = width/2.4, which is 500 at a width of 1200, and its click test
            // mirrors the hang's column-3 rule.
            Rect slotHookRect = new Rect((Screen.width / 2.4f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotHookRect, slots[3].itemTexture);

            if (GUI.Button(slotHookRect, string.Empty, GUIStyle.none) && buttonInv1 == false)
            {
                button3pick();
                hooktriger = !hooktriger;
            }
        }
    }

    /// <summary>
    /// Shows the merged item, slots[4], in column 2 when the crest is held or in column 1
    /// otherwise, until keyinv becomes true and AddKey draws the key in the same column. Clicks are
    /// ignored while HangHit.hangInventory is still true, and Update clears that flag at the moment
    /// of merging.
    /// </summary>
    public void AddHookAndHang()
    {
        GUI.color = Color.white;
        if (crestHit.crestInventory == true && combinv == true && keyinv == false)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slotCombHookHangRect = new Rect((Screen.width / 3f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotCombHookHangRect, slots[4].itemTexture);

            // In column 2 the merged item needs columns 1 and 3 unselected, so it is always
            // selected on its own.
            if (GUI.Button(slotCombHookHangRect, string.Empty, GUIStyle.none) && buttonInv3 == false && buttonInv1 == false && HangHit.hangInventory == false)
            {
                button2pick();
            }

        }

        // Without the crest, the merged item moves to column 1 and needs columns 2 and 3 to be
        // free.
        if (crestHit.crestInventory == false && combinv == true && keyinv == false)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slotCombHookHangRect = new Rect((Screen.width / 4f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotCombHookHangRect, slots[4].itemTexture);

            if (GUI.Button(slotCombHookHangRect, string.Empty, GUIStyle.none) && buttonInv3 == false && buttonInv2 == false && HangHit.hangInventory == false)
            {
                button1pick();
            }

        }

    }

    /// <summary>
    /// Uses the same column choice as the merged item: slots[5] in column 2 when the crest is held,
    /// column 1 otherwise. The key therefore takes the merged item's place once keyinv is set. The
    /// click checks only the other of the first two columns, and column 3 is not tested.
    /// </summary>
    public void AddKey()
    {
        GUI.color = Color.white;
        if (crestHit.crestInventory == true && keyinv == true)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slotKeyRect = new Rect((Screen.width / 3f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotKeyRect, slots[5].itemTexture);

            if (GUI.Button(slotKeyRect, string.Empty, GUIStyle.none) && buttonInv1 == false)
            {
                button2pick();
            }

        }

        if (crestHit.crestInventory == false && keyinv == true)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slotKeyRect = new Rect((Screen.width / 4f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slotKeyRect, slots[5].itemTexture);

            if (GUI.Button(slotKeyRect, string.Empty, GUIStyle.none) && buttonInv2 == false)
            {
                button1pick();
            }

        }

    }

    /// <summary>
    /// Draws the diary at x = width/1.5, which is 800 at a width of 1200, the same spot as the
    /// sixth frame at about 799. A click starts the switch to the Diary scene, and no selection
    /// flag gates it.
    /// </summary>
    public void AddDiary()
    {

            GUI.color = Color.white;
            if (diaryinv == true)
            {

                Rect diaryRect = new Rect(Screen.width / 1.5f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(diaryRect, slots[6].itemTexture);

                if (GUI.Button(diaryRect, string.Empty, GUIStyle.none))
                {
                    // GameObject.Find returns null when no active object is named Fon.
                    // BroadcastMessage then throws, and the rest of this block is skipped. With
                    // DontRequireReceiver, a Fon object that has no Black handler raises no error.
                    GameObject CubeFon = GameObject.Find("Fon");
                    CubeFon.BroadcastMessage("Black", SendMessageOptions.DontRequireReceiver);
                    Diary.diaryOpen = true;
                    // The string must match the coroutine's method name, DiaryOpen, exactly,
                    // because StartCoroutine looks the method up by name. The coroutine runs on
                    // this object, which outlives the scene load.
                    StartCoroutine("DiaryOpen");
                    // When this is reached through OnGUI, which calls AddDiary only while
                    // showInventory is true, the toggle turns the row off for the half-second
                    // wait.
                    showInventory = !showInventory;
                    // Recorded before the load, while the active scene is still the one the player
                    // came from.
                    levelnumber = SceneManager.GetActiveScene().buildIndex;
                }
            }
               
            

    }

    /// <summary>
    /// Draws the bobina in column 1 to 4, chosen by bobinaNum. A click needs every other column
    /// from 1 to 5 unselected, so the bobina is only ever selected on its own. Example: bobinaNum 3
    /// draws at width/2.4, which is 500 on a 1200-wide screen, and a click with columns 1, 2, 4 and
    /// 5 free calls button3pick.
    /// </summary>
    public void AddBobina()
    {
        GUI.color = Color.white;
        if (bobinaInv == true && bobinaNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect bobinaRect = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(bobinaRect, slots[7].itemTexture);

            if (GUI.Button(bobinaRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button1pick();
            }
        }

        if (bobinaInv == true && bobinaNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect bobinaRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(bobinaRect, slots[7].itemTexture);

            if (GUI.Button(bobinaRect, string.Empty, GUIStyle.none) && buttonInv1 == false && buttonInv5 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (bobinaInv == true && bobinaNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect bobinaRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(bobinaRect, slots[7].itemTexture);

            if (GUI.Button(bobinaRect, string.Empty, GUIStyle.none) && buttonInv1 == false && buttonInv5 == false && buttonInv2 == false && buttonInv4 == false)
            {
                button3pick();
            }
        }

        if (bobinaInv == true && bobinaNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            // Column 4 sits at width/2, x = 600 at a width of 1200, the fourth 100-pixel frame in
            // the row.
            Rect bobinaRect = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(bobinaRect, slots[7].itemTexture);

            if (GUI.Button(bobinaRect, string.Empty, GUIStyle.none) && buttonInv1 == false && buttonInv5 == false && buttonInv2 == false && buttonInv3 == false)
            {
                button4pick();
            }
        }

    }

    /// <summary>
    /// Same pattern as AddBobina, using slots[8] and scalpelNum, but only for columns 1 to 3. A
    /// scalpelNum of 4 or more draws nothing.
    /// </summary>
    public void AddScalpel()
    {
        GUI.color = Color.white;
        if (scalpelInv == true && scalpelNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect scalpelRect = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(scalpelRect, slots[8].itemTexture);

            if (GUI.Button(scalpelRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button1pick();
            }
        }

        if (scalpelInv == true && scalpelNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect scalpelRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(scalpelRect, slots[8].itemTexture);

            if (GUI.Button(scalpelRect, string.Empty, GUIStyle.none) && buttonInv1 == false && buttonInv5 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (scalpelInv == true && scalpelNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect scalpelRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(scalpelRect, slots[8].itemTexture);

            if (GUI.Button(scalpelRect, string.Empty, GUIStyle.none) && buttonInv1 == false && buttonInv5 == false && buttonInv2 == false && buttonInv4 == false)
            {
                button3pick();
            }
        }
    }

    /// <summary>
    /// Same selected-on-its-own pattern for svabrNum and slots[9], in columns 1 to 3 only.
    /// </summary>
    public void AddSvaber()
    {
        GUI.color = Color.white;
        if (svabrInv == true && svabrNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect svabrRect = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(svabrRect, slots[9].itemTexture);

            if (GUI.Button(svabrRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button1pick();
            }
        }

        if (svabrInv == true && svabrNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect svabrRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(svabrRect, slots[9].itemTexture);

            if (GUI.Button(svabrRect, string.Empty, GUIStyle.none) && buttonInv1 == false && buttonInv5 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (svabrInv == true && svabrNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect svabrRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(svabrRect, slots[9].itemTexture);

            if (GUI.Button(svabrRect, string.Empty, GUIStyle.none) && buttonInv1 == false && buttonInv5 == false && buttonInv2 == false && buttonInv4 == false)
            {
                button3pick();
            }
        }
    }

    /// <summary>
    /// Same pattern for keyDinnerNum and slots[10], in columns 1 to 3.
    /// </summary>
    public void AddKeyDinner()
    {
        GUI.color = Color.white;
        if (keyDinnerInv == true && keyDinnerNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect keyDinnerRect = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyDinnerRect, slots[10].itemTexture);

            if (GUI.Button(keyDinnerRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button1pick();
            }
        }

        if (keyDinnerInv == true && keyDinnerNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect keyDinnerRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyDinnerRect, slots[10].itemTexture);

            if (GUI.Button(keyDinnerRect, string.Empty, GUIStyle.none) && buttonInv1 == false && buttonInv5 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (keyDinnerInv == true && keyDinnerNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect keyDinnerRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyDinnerRect, slots[10].itemTexture);

            if (GUI.Button(keyDinnerRect, string.Empty, GUIStyle.none) && buttonInv1 == false && buttonInv5 == false && buttonInv2 == false && buttonInv4 == false)
            {
                button3pick();
            }
        }
    }

    /// <summary>
    /// Always uses column 1, with no position counter, and follows the same selected-on-its-own
    /// rule as the other single items.
    /// </summary>
    public void AddKeyHealth()
    {
        GUI.color = Color.white;
        if (keyHealthInv == true)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect keyHealthRect = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyHealthRect, slots[11].itemTexture);

            if (GUI.Button(keyHealthRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button1pick();
            }
        }
    }

    /// <summary>
    /// Draws the flashlight in columns 1 to 3 from flashLightNum. A click flips flashLightOn and
    /// plays the AudioSource on the object named FlashSoundOn, without touching the buttonInv flags
    /// or InvetoryObjPick. The gray tint therefore shows the light being on, not a selection, and
    /// clicks are still refused while another column from 1 to 5 is selected.
    /// </summary>
    public void AddFlashLight()
    {
        GUI.color = Color.white;
        if (flashlightInv == true && flashLightNum == 1)
        {
            if (flashLightOn)
            {
                GUI.color = Color.gray;
            }

            Rect FlashLightRect = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(FlashLightRect, slots[12].itemTexture);

            if (GUI.Button(FlashLightRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv3 == false && buttonInv4 == false)
            {
                flashLightOn = !flashLightOn;
                // GameObject.Find returns null if FlashSoundOn is absent or inactive. GetComponent
                // then throws after flashLightOn has already been toggled, so the light state
                // changes without the sound.
                GameObject.Find("FlashSoundOn").GetComponent<AudioSource>().Play();
            }
        }

        if (flashlightInv == true && flashLightNum == 2)
        {
            if (flashLightOn)
            {
                GUI.color = Color.gray;
            }

            Rect FlashLightRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(FlashLightRect, slots[12].itemTexture);

            if (GUI.Button(FlashLightRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv1 == false && buttonInv3 == false && buttonInv4 == false)
            {
                flashLightOn = !flashLightOn;
                GameObject.Find("FlashSoundOn").GetComponent<AudioSource>().Play();
            }
        }

        if (flashlightInv == true && flashLightNum == 3)
        {
            if (flashLightOn)
            {
                GUI.color = Color.gray;
            }

            Rect FlashLightRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(FlashLightRect, slots[12].itemTexture);

            if (GUI.Button(FlashLightRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv1 == false && buttonInv4 == false)
            {
                flashLightOn = !flashLightOn;
                GameObject.Find("FlashSoundOn").GetComponent<AudioSource>().Play();
            }
        }
    }

    /// <summary>
    /// Columns 1 to 3 from keyJanitorNum, drawn with slots[18]. Like the bobina, it can only be
    /// selected on its own.
    /// </summary>
    public void AddKeyJanitor()
    {
        GUI.color = Color.white;
        if (keyJanitorInv == true && keyJanitorNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect keyJanitorRect = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyJanitorRect, slots[18].itemTexture);

            if (GUI.Button(keyJanitorRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button1pick();
            }
        }

        if (keyJanitorInv == true && keyJanitorNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect keyJanitorRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyJanitorRect, slots[18].itemTexture);

            if (GUI.Button(keyJanitorRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv1 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (keyJanitorInv == true && keyJanitorNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect keyJanitorRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyJanitorRect, slots[18].itemTexture);

            if (GUI.Button(keyJanitorRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv1 == false && buttonInv4 == false)
            {
                button3pick();
            }
        }
    }

    /// <summary>
    /// The gun never uses column 1: gunNum 2 to 4 map to width/3, /2.4 and /2. None of its clicks
    /// test buttonInv1, so a column-1 selection can stay active next to the gun's. buttonPick then
    /// reports 1 as InvetoryObjPick, because it checks column 1 first.
    /// </summary>
    public void AddRevolver()
    {
        GUI.color = Color.white;
        if (gunInv == true && gunNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect gunRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(gunRect, slots[13].itemTexture);

            if (GUI.Button(gunRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (gunInv == true && gunNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect gunRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(gunRect, slots[13].itemTexture);

            if (GUI.Button(gunRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv4 == false)
            {
                button3pick();
            }
        }

        if (gunInv == true && gunNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect gunRect = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(gunRect, slots[13].itemTexture);

            if (GUI.Button(gunRect, string.Empty, GUIStyle.none) && buttonInv5 == false && buttonInv2 == false && buttonInv3 == false)
            {
                button4pick();
            }
        }
    }

    /// <summary>
    /// Soda occupies columns 2 to 4, from sodaNum. Its click rules expect the flashlight to hold
    /// column 1 or 2. Because the flashlight uses flashLightOn rather than a selection flag, the
    /// column it holds is ignored and the other of the first two columns must be unselected.
    /// </summary>
    public void AddSoda()
    {
        GUI.color = Color.white;
        if (sodaInv == true && sodaNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect sodaRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(sodaRect, slots[14].itemTexture);

            // In column 2 the flashlight has to sit in column 1, so this test needs flashLightNum
            // == 1 and skips buttonInv1.
            if (GUI.Button(sodaRect, string.Empty, GUIStyle.none) && buttonInv5 == false && flashLightNum == 1 && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (sodaInv == true && sodaNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect sodaRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(sodaRect, slots[14].itemTexture);

            if (GUI.Button(sodaRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                // Example: flashLightNum 1, soda in column 3, and columns 2, 4 and 5 unselected.
                // The second alternative holds and button3pick runs. With flashLightNum 3 or 0,
                // neither alternative holds and the click does nothing.
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv4 == false)
                    {
                        button3pick();
                    }
                }
            }
        }

        if (sodaInv == true && sodaNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect sodaRect = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(sodaRect, slots[14].itemTexture);

            if (GUI.Button(sodaRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                // Column 4 applies the same flashlight test, then checks column 3 in place of
                // column 4 before calling button4pick.
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv3 == false)
                    {
                        button4pick();
                    }
                }
            }
        }

    }

    /// <summary>
    /// Same rules as AddSoda, but draws slots[15] when sodaWetInv is set. Both methods read the
    /// same sodaNum, so the two icons share one column.
    /// </summary>
    public void AddSodaWet()
    {
        GUI.color = Color.white;
        if (sodaWetInv == true && sodaNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect sodaWetRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(sodaWetRect, slots[15].itemTexture);

            if (GUI.Button(sodaWetRect, string.Empty, GUIStyle.none) && buttonInv5 == false && flashLightNum == 1 && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (sodaWetInv == true && sodaNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect sodaWetRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(sodaWetRect, slots[15].itemTexture);

            if (GUI.Button(sodaWetRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv4 == false)
                    {
                        button3pick();
                    }
                }
            }
        }

        if (sodaWetInv == true && sodaNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect sodaWetRect = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(sodaWetRect, slots[15].itemTexture);

            if (GUI.Button(sodaWetRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv3 == false)
                    {
                        button4pick();
                    }
                }
            }
        }

    }

    /// <summary>
    /// Same column and click rules as AddSoda, for keyHoreNum and slots[16].
    /// </summary>
    public void AddkeyHore()
    {
        GUI.color = Color.white;
        if (keyHoreInv == true && keyHoreNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect keyHoreRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyHoreRect, slots[16].itemTexture);

            if (GUI.Button(keyHoreRect, string.Empty, GUIStyle.none) && buttonInv5 == false && flashLightNum == 1 && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (keyHoreInv == true && keyHoreNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect keyHoreRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyHoreRect, slots[16].itemTexture);

            if (GUI.Button(keyHoreRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv4 == false)
                    {
                        button3pick();
                    }
                }
            }
        }

        if (keyHoreInv == true && keyHoreNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect keyHoreRect = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyHoreRect, slots[16].itemTexture);

            if (GUI.Button(keyHoreRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv3 == false)
                    {
                        button4pick();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same column and click rules as AddSoda, for axeNum and slots[17].
    /// </summary>
    public void AddAxe()
    {
        GUI.color = Color.white;
        if (axeInv == true && axeNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect axeRect = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(axeRect, slots[17].itemTexture);

            if (GUI.Button(axeRect, string.Empty, GUIStyle.none) && buttonInv5 == false && flashLightNum == 1 && buttonInv3 == false && buttonInv4 == false)
            {
                button2pick();
            }
        }

        if (axeInv == true && axeNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect axeRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(axeRect, slots[17].itemTexture);

            if (GUI.Button(axeRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv4 == false)
                    {
                        button3pick();
                    }
                }
            }
        }

        if (axeInv == true && axeNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect axeRect = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(axeRect, slots[17].itemTexture);

            if (GUI.Button(axeRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv3 == false)
                    {
                        button4pick();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only columns 3 and 4 exist for this key, so a keyWoodsNum of 1 or 2 draws nothing. Clicks
    /// use the same flashlight-aware test as the soda.
    /// </summary>
    public void AddkeyWoods()
    {
        GUI.color = Color.white;

        if (keyWoods == true && keyWoodsNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect keyWoodsRect = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyWoodsRect, slots[19].itemTexture);

            if (GUI.Button(keyWoodsRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv4 == false)
                    {
                        button3pick();
                    }
                }
            }
        }

        if (keyWoods == true && keyWoodsNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect keyWoodsRect = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(keyWoodsRect, slots[19].itemTexture);

            if (GUI.Button(keyWoodsRect, string.Empty, GUIStyle.none) && buttonInv5 == false)
            {
                if (((flashLightNum == 2) && (buttonInv1 == false)) || ((flashLightNum == 1) && (buttonInv2 == false)))
                {
                    if (buttonInv3 == false)
                    {
                        button4pick();
                    }
                }
            }
        }

    }

    /// <summary>
    /// Draws six empty frames side by side along the top edge, each a square of width/12 at x =
    /// width/4, /3, /2.4, /2, /1.715 and /1.502. At a width of 1200 they start at 300, 400, 500,
    /// 600, about 699.7 and about 798.9, so the squares meet with less than a pixel of gap or
    /// overlap.
    /// </summary>
    public void DrawInventory()
    {
        // Narrow screens, with an aspect below 1.4, use the slots[20] texture as the frame. Wider
        // screens use the skin's default Box style instead.
        if ((((float)Screen.width / Screen.height) < 1.4f))
        {
            // Screen.height / Screen.height is int division and evaluates to 1, so on narrow
            // screens the frames sit one pixel lower than the icons, which use y = 0.
            Rect slot1Rect = new Rect(Screen.width / 4f, (Screen.height / Screen.height), (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slot1Rect, slots[20].itemTexture);

            Rect slot2Rect = new Rect(Screen.width / 3f, (Screen.height / Screen.height), (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slot2Rect, slots[20].itemTexture);

            Rect slot3Rect = new Rect((Screen.width / 2.4f), (Screen.height / Screen.height), (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slot3Rect, slots[20].itemTexture);

            Rect slot4Rect = new Rect(Screen.width / 2f, (Screen.height / Screen.height), (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slot4Rect, slots[20].itemTexture);

            Rect slot5Rect = new Rect((Screen.width / 1.715f), (Screen.height / Screen.height), (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slot5Rect, slots[20].itemTexture);

            Rect slot6Rect = new Rect((Screen.width / 1.502f), (Screen.height / Screen.height), (Screen.width / 12f), (Screen.width / 12f));
            GUI.DrawTexture(slot6Rect, slots[20].itemTexture);


        }
        else
        {
            Rect slot1Rect = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.Box(slot1Rect, string.Empty);

            Rect slot2Rect = new Rect((Screen.width / 3f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.Box(slot2Rect, string.Empty);

            Rect slot3Rect = new Rect((Screen.width / 2.4f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.Box(slot3Rect, string.Empty);

            Rect slot4Rect = new Rect((Screen.width / 2f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.Box(slot4Rect, string.Empty);

            Rect slot5Rect = new Rect((Screen.width / 1.715f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.Box(slot5Rect, string.Empty);

            Rect slot6Rect = new Rect((Screen.width / 1.502f), 0, (Screen.width / 12f), (Screen.width / 12f));
            GUI.Box(slot6Rect, string.Empty);
        }

    }

    /// <summary>
    /// Waits half a second of scaled game time, then marks the diary open and loads the Diary scene
    /// by name, which must be in the build list. WaitForSeconds does not finish while
    /// Time.timeScale is 0, so the load waits as long as time is stopped.
    /// </summary>
    IEnumerator DiaryOpen()
    {
        yield return new WaitForSeconds(0.5f);
        {
            // Set before LoadScene, so OnGUI stops drawing the inventory row from this point on.
            ButDiary.openDiary = true;
            SceneManager.LoadScene("Diary");

        }
    }

    /// <summary>
    /// Creates a diary panel under the object named Canvas, wires its root Button to close it
    /// through hideDiary1, and fills in the text for the current language. SetParent with
    /// worldPositionStays false keeps the prefab's local position, rotation and scale relative to
    /// the Canvas instead of preserving its world placement.
    /// </summary>
    void showDiary1()
    {
        DiaryObj = Instantiate(DiaryObjPref);
        DiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        // The lambda runs when the Button is clicked. It calls hideDiary1 on this instance, which
        // persists across scenes.
        DiaryObj.GetComponent<Button>().onClick.AddListener(() => { hideDiary1(); });

        // The text goes to whichever active object GameObject.Find returns for the name diaryText.
        // If several active objects carry that name, which one receives the text is not defined.
        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "3 Октября 1955\nПрошла первая неделя, как меня приняли на работу. Гостиница находится в лесу, далеко от города, что меня устраивает. Мистер Вудс очень любезен. Он разрешает мне не снимать шляпы в доме и не задает лишних вопросов. Странно, что он не выгнал меня с собеседования после того, как я с порога заявил, что не намерян снимать шляпу в доме. Его не интересовало мое прошлое. Он поверил в меня. Побольше бы таких людей. В качестве личной комнаты мне предоставили кладовку, вполне себе уютное помещение. Гостиница Вудс расчитана на маленькое количество посетителей, так что жаловаться не приходится. Теперь я в безопасности. Здесь они не смогут меня найти...";
        }

        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "October 3rd, 1955\nA week has passed since Mr. Woods hired me as a janitor. Woods Inn is located in the forest, far away from the city, and this is just perfect. Mr. Woods is a great lad, he allows me to keep my hat on at home, and doesn't ask many questions. It's weird that he hired me, especially after i insisted to keep my hat on, even inside. He didn't ask much about my past. He believed in me. Wish there were more people like him. I got a janitor's closet as my private room, it's pretty cozy. Woods Inn can't fit many visitors so there's no reason for me to complain. Finally, I'm safe. They won't find me here...";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "3 octobre 1955\nUne semaine est passée depuis que M.Woods m'a engagé comme concierge. L'hotel Woods est situé dans la forêt, loin de la ville, et c'est juste parfait. M. Woods est un bon patron, il m'autorise à garder mon chapeau à l'intérieur, et ne pose pas beaucoup de questions. C'est bizarre qu'il m'ait engagé surtout après que j'ai insisté pour garder mon chapeau sur ma tête, même à l'intérieur. Il n'a pas posé beaucoup de questions sur mon passé. Il croit en moi. J'aurais souhaité qu'il y'ait plus de personnes comme lui. J'ai des placards dans ma propre chambre, c'est plutôt confortable. L'hotêl Woods ne peut pas accueilir beaucoup de visiteurs donc je n'ai pas à me plaindre. Finalement, je suis en sécurité. Ils ne me trouveront pas ici...";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "3. Oktober 1955\nEine Woche verging, ich angestellt wurde. Das Hotel liegt im Wald, weit weg von der Stadt und es gefällt mir. Mr. Woods ist sehr freundlich. Es erlaubt mir, den Hut nicht in dem Haus zu entfernen, und fragt nicht zu viele Fragen. Es ist seltsam, dass er mich nicht mit Interview gejagt hat, wenn lehnte ich seinen Hut im Haus auszuziehen. Er war in meiner Vergangenheit nicht interessiert. Er glaubte an mich. Mehr zu solchen Menschen. Als privates Zimmer war ich Abstellraum gegeben, ein recht gemütliches Zimmer. Woods Hotel ist für eine kleine Anzahl von Besuchern ausgelegt, so beschweren sich nicht. Jetzt bin ich sicher. Hier können sie mich nicht finden ...";
        }
    }

    /// <summary>
    /// Same steps as showDiary1, with another page of text closed through hideDiary2. It reuses
    /// DiaryObj, so only the most recent of the first three pages is referenced.
    /// </summary>
    void showDiary2()
    {
        DiaryObj = Instantiate(DiaryObjPref);
        DiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        DiaryObj.GetComponent<Button>().onClick.AddListener(() => { hideDiary2(); });

        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "5 мая 1957\nСегодня счастливый день. День рождения маленькой Роззи. Мисс Вудс дала жизнь своему первенцу. Роды проходили долго, три дня я носился по лестнице с тазом горячей воды. Мистер Вудс не пожелал ехать в город и приказал развернуть в его офисе родильную палату. Роды он принимал сам, что странно, ведь, насколько я знаю, он не имеет медицинского образования. В ночь с 4 на 5 мисс Вудс разродилась. Ночью была гроза, электричество вырубилось. Мы принимали роды при свечах. Наверное от шока мне показалось, что глаза новорожденной были алыми и не имели зрачков, а адские крики малыши были просто грозой за окном. Сразу после появления малышки на свет, Мистер Вудс схватил ее и выгнал меня из комнаты. Я зашел в свою кладовку и упал на кровать без сил. Мне снился жуткий сон.";
        }

        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "May 5th, 1957\nToday is a big day. The birthday of little Rosie. Mrs. Woods gave birth to her first child. Labour lasted for days. I was running up and down the stairs holding a bowl of hot water for two days. Mr. Woods decided to hanlde the delivery all by himself. Thats strange, because he doeson't have a medical degree. It's finally happened at his office this night. There was a horrible storm outside, so the lights went out. Probably because of shock I thought that the eyes of the newborn were solid red, and had no pupils. I hope the demonic scream that I heard that night was just my imagination. After the baby was born, Mr.Woods grabed her and threw me out of his office. I went to my room. That night I had a horrible dream.";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "5 mai 1957\nAujourd'hui est un grand jour. La naissance de la petite Rossie. Madame Woods a donné naissance à son premier enfant. Le travail a duré plusieurs jours. J'ai fait des aller-retour dans les escaliers avec un bol d'eau chaude pendant deux jours. M. Woods a décidé de la faire accoucher par lui-même. C'est étrange, parce qu'il n'a aucun diplôme de médecin. C'est finalement arrivé dans son bureau cette nuit là. Il y'avait une terrible tempête dehors, ce qui a fait sauter la lumière. Probablement à cause du choc j'ai eu l'impression que les yeux du nouveau né étaient d'un rouge profond et sans paupières. J'espère que le cri démoniaque que j'ai entendu cette nuit n'était qu'un effet de mon imagination. Après la naissance du bébé, M.Woods l'a prise dans ses bras et m'a jeté hors de son bureau. Je suis allé dans ma chambre. J'ai fait un horrible cauchemar cette nuit là.";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "5. Mai 1957\nHeute ist ein glücklicher Tag. Geburtstag wenig Rozz. Fräulein Woods gebar ihren ersten Sohn. Die Geburt dauerte eine lange Zeit. Ich bin drei Tage bei einem Becken mit heißem Wasser auf der Treppe laufen. Herr Woods beschlossen, nicht in die Stadt zu gehen und erzählt aus seinem Büro Kreißsaal zu tun. Geburt nahm er für sich, was seltsam ist — soweit ich weiß, er keine medizinische Ausbildung hat. In der Nacht von 4 bis 5 Fräulein Woods gebar. In der Nacht gab es ein Gewitter, der Elektrizität wurde abgeschaltet. Wir haben Geburt bei Kerzenlicht genommen. Von Schock für mich, dass ein Neugeborenes Augen waren scharlachrot, und hatte keine Schüler, und Höllschrei Baby war nur ein Sturm draußen. Unmittelbar nachdem das Baby geboren ist, Mr. Woods packte sie und warf mich aus dem Zimmer. Ich ging in meinem Abstellraum und fiel erschöpft ins Bett. Ich hatte einen schrecklichen Traum.";
        }
    }

    /// <summary>
    /// Same steps again, with a third page closed through hideDiary3 and the same shared DiaryObj
    /// reference.
    /// </summary>
    void showDiary3()
    {
        DiaryObj = Instantiate(DiaryObjPref);
        DiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        DiaryObj.GetComponent<Button>().onClick.AddListener(() => { hideDiary3(); });

        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "4 сентября 1958\nНе прошло и года как Миссис Вудс опять забеременела. Мистер Вудс стал нервным. Наверное все дело в новом постояльце — высокий светловолосый мужчина, родом откуда-то с Юга. По имени Норман. Приехал к нам два месяца назад, поселился в 201. Мне он нравился, всегда оставлял мне доллар за уборку в его комнате. Он вроде как исследовал паранормальные явления, вот его и занесло к нам в гостиницу. Про наш лес ходит дурная слава, особенно после того случая с религиозной мамашей. До сих пор в ушах стоит плач ее младенца. Дело в том, что Норман крепко сдружился с Мисс Вудс, они часто гуляли вместе в лесу. Запирались в комнате Нормана и слушали музыку. У него был переносной проигрыватель, иногда он давал мне послушать Фрэнка Синатру. Вчера вечером я застал его выходящим из кабинета Мистера Вудса, он был бледный как камень, его била дрожь. Я хотел было с ним заговорить, но он только выдавил «Убирайся, спасай свою душу!» и умчался через главный вход, даже дверь не закрыл. Сегодня Мистер Вудс сказал, чтобы я убрал его вещи из 201 комнаты. Я уговорил его оставить вещи до тех пор, пока не появится новый постоялец. Я надеюсь, что Норман вернется. Когда выпадает свободная минута, слушаю его проигрыватель — кажется, он сломался, издает странные звуки.";
        }

        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "September 4th, 1958\nMrs. Woods is pregnant again. Mr. Woods is being anxious. It must be because of the new visitor - a tall, bright man from the south, called Norman. He's arrived two months ago. I like him. He leaves a dollar for me every time I clean his room. He is searching for paranormal activities here, our hotel is kinda known for it. Norman became a good friend of Mrs.Mary Woods. They walk in the woods together, and lock themselves in room 201, listening to Norman's tapes. He owns a portable recorder. He allows me to listen to Frank Sinatra sometimes. Yesterday evening I met him in the corridor, he was walking out of Mr. Woods office. I saw fear in his eyes, and he was shaking like a rabbit. I tried to talk to him, but he whispered \"Get away from here, save your soul!\" and rushed through the main entrance into the night. Today Mr. Woods told me to throw away all of his stuff from room 201, but I persuaded him to wait until the next guest comes. I hope Norman comes back.";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "4 septembre 1958\nMadame Woods est à nouveau enceinte. Monsieur Woods est inquiet. Ça doit être à cause du nouvel invité - un grand homme venant du sud. Appelé - Norman. Il est arrivé il y a de ça deux mois. Je l'aimais bien. Il a l'habitude de me laisser un euro à chaque fois que je range sa chambre. Il s'intéresse aux phénomènes paranormaux ici, notre hôtel est un peu connu pour cela. Norman est devenu un bon ami de Madame Woods. Ils avaient l'habitude de se balader ensemble dans les bois. Enfermé dans la chambre 201, j'écoute les cassettes de Norman. Il me laisse écouter Frank Sinatra parfois. Hier soir, je l'ai croisé dans le couloir, il sortait du bureau de Monsieur Woods. J'ai lu la peur dans ses yeux, il tremblait comme une feuille. J'ai essayé de lui parler mais il a murmuré \"Enfuis toi d'ici, sauve ton âme !\" et il s'est précipité vers l'entrée principale. Aujourd'hui Monsieur Woods m'a ordonné de me débarrasser de toutes les affaires de Norman se trouvant dans la 201, mais j'ai réussi à le convaincre d'attendre le prochain invité avant de faire ça. J'espère que Norman va revenir.";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "4. September 1958\nWeniger als ein Jahr als Mrs. Woods wieder schwanger wurde. Herr Woods wurde nervös. Vielleicht ist das Ganze in einem neuen Mieter — ein großer, blonder Mann, der ursprünglich aus irgendwo im Süden. Sein Name ist Norman. Er kam zu uns vor zwei Monaten, ließ sich in 201. Ich mochte ihn, mir immer einen Dollar verließ sein Zimmer für die Reinigung. Er erforschte die Sinnliches, so kam er zu unserem Hotel. Unsere Wälder hat einen schlechten Ruf nach der Veranstaltung mit religiösen Mutter. Bis jetzt höre ich den Schrei ihres Babys. Die Sache ist die Norman enge Freunde mit Fräulein Woods — sie gingen oft zusammen in den Wald, geschlossen in Norman Zimmer und hörten auf einem tragbaren Player zur Musik. Manchmal gab er mir zu Frank Sinatra zu hören. Ich sah ihn gestern Abend, das Büro von Herrn Woods verlassen. Er zitterte und war bleich wie ein Fels. Ich wollte mit ihm reden, aber er schaffte es nur ein \"Get out, deine Seele zu retten!\" und raste durch den Haupteingang , ohne die Tür zu schließen. Heute sagte Herr Woods, dass ich die Dinge aus Zimmer 201 gelöscht. Ich überredete Dinge so zu lassen, bis ein neuer Gast ist. Ich hoffe, dass Norman zurückkehren würde. Wenn ich einen freien Moment habe, ich höre auf den Spieler — es scheint, dass er gebrochen hat, seltsame Geräusche macht.";
        }
    }

    /// <summary>
    /// Uses the smaller panel prefab and its own smallDiaryObj reference, closed through
    /// hideDiary4.
    /// </summary>
    void showDiary4()
    {
        smallDiaryObj = Instantiate(smallDiaryObjPref);
        smallDiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        smallDiaryObj.GetComponent<Button>().onClick.AddListener(() => { hideDiary4(); });

        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "Блудная эта Августа бежала от спящего мужа;\nВ теплый она лупанар, увешанный ветхим лохмотьем,\nЛезла в каморку пустую свою -и, голая, с грудью\nВ золоте, всем отдавалась под именем ложным Лициски;\nЛишь когда сводник девчонок своих отпускал, уходила\nгрустно она после всех, запирая пустую каморку;\nВсе еще зуд в ней пылал и упорное бешенство матки;\nТак, утомленная лаской мужчин, уходила несытой,\nГнусная, с темным лицом, копченная дымом светильни,\nВонь лупанара неся на подушки царского ложа.";
        }

        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "\"Then the angel carried me away in the Spirit into the wilderness. There I saw a woman sitting on a scarlet beast that was covered with blasphemous names and had seven heads and ten horns. 4 The woman was dressed in purple and scarlet, and was glittering with gold, precious stones and pearls. She held a golden cup in her hand, filled with abominable things and the filth of her adulteries. 5 The name written on her forehead was a mystery...\"";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "Ensuite l'ange m'a emmené dans l'Esprit se trouvant dans le désert. Là, j'ai vu une femme assise sur une bête écarlate qui était recouverte de noms blasphématoires et avait sept têtes et dix cornes. La femme était vêtue de pourpre et d'écarlate, et brillait d'or, de pierres précieuses et de perles. Elle tenait dans sa main une coupe d'or, remplie de choses abominables et de la crasse de ses adultères. Le nom écrit sur son front était un mystère";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "Ich liebte Sie: Vielleicht ist dieses Feuer\nIn meinem Herzen noch nicht ganz verglüht;\nDoch Ihre Ruh ist mir vor allem teuer;\nDurch nichts betrüben will ich Ihr Gemüt.\nIch liebte Sie, stumm, hoffnungslos und schmerzlich,\nIn aller Qual, die solche Liebe gibt;\nIch liebte Sie so wahrhaft und so herzlich,\nGott geb, daß Sie ein andrer je so liebt.";
        }
    }

    /// <summary>
    /// Opens the final page on the end panel. Unlike the other pages it takes two clicks to close:
    /// the first runs hideDiary5, which swaps in the rest of the text, and the second runs
    /// hideDiary6.
    /// </summary>
    void showDiary5()
    {
        endDiaryObj = Instantiate(endDiaryObjPref);
        endDiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        endDiaryObj.GetComponent<Button>().onClick.AddListener(() => { hideDiary5(); });

        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "9 октября 1966\nЯ сделал это. Этот человек вынудил меня убить всю его семью. Я не мог отказаться, не мог... Он знал мой секрет. С утра я обнаружил у себя на кровати револьвер с одним патроном внутри, я сразу все понял. Взгляд мой упал на дверь с номером 203, я повернул ручку. Мисс Вудс сидела на кровати спиной ко мне, она все знала... Я направил на нее револьвер. \"Не вини себя\", промолвила она и я спустил курок. Трясущимися руками я открыл дверь и вышел из комнаты. В коридоре стояла напуганая Рози и смотрела на меня глазами полными страха  и непонимания. Я проскочил свою комнату, дернул за рычаг, и вышел к Рози. Она не сопротивлялась, я подсадил ее на чердак и залез сам, там было темно и сыро. \"А что мы будем делать\" спросила Рози? \"Сыграем в игру\", ответил я вытаскивая из стены топор.";
        }

        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "October 9th, 1966\nI did it, I killed them all. This man made me kill his family. I couldn't resist, he knows my secret. In the morning I found a gun on my bed, I understood my goal. I saw room 203's door, I pushed it. Mrs. Woods was sitting on the bed with her back to me. She knew... I pointed the gun at her. \"Don't blame yourself\" she said. I pulled the trigger. My hands were shaking. I exited the room and saw little Rosie. She met me at the corridor. \"What's going on Paxton?\" she said. \"Nothing much sweetie, let's play a game\" I suggested. I went to my room and pulled the attic lever. I hoisted Rosie up the ladder. \"Close your eyes sweetie\" I asked her. The girl laughed and closed her eyes with her hands.";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "9 octobre 1966\nJe l'ai fait. Je les ai tous tués. Cet homme m'a fait tuer sa famille. Je ne pouvais rien faire, il connaît mon secret. Quand je me suis réveillé j'ai trouvé un pistolet sur mon lit, j'ai compris ce que je devais faire. J'ai poussé la porte de la chambre 203. Madame Woods était assise sur le lit, elle me tournait le dos. Elle savait.... J'ai pointé le pistolet vers elle. \"Ce n'est pas de ta faute\" elle a dit. J'ai appuyé sur la détente. Mes mains tremblaient. Je suis sorti de la chambre et j'ai croisé la petite Rossie. \"Qu'est-ce qu'il se passe, Paxton ?\", je lui ai répondu : \" Rien de grave, ma puce, allons jouer à un jeu.\" Je suis retourné dans ma chambre et j'ai poussé le levier du grenier. J'ai hissé Rossie sur l'échelle. Je lui ai demandé de fermer les yeux.";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "9. Oktober 1966\nIch habe das gemacht. Der Mann hat mich gezwungen, seine ganze Familie zu töten. Ich nicht ablehnen konnte, konnte nicht ... Er wusste, dass mein Geheimnis. Am Morgen fand ich auf meinem Bett Revolver mit einer Kugel. Ich habe sofort verstanden. Mein Blick fiel auf die Tür mit der Nummer 203. Ich drehte den Regler. Fräulein Woods lag auf dem Bett, wusste sie alles ... Ich schickte ihr die Waffe. \"Mach dir keine Vorwürfe\", — sagte sie, und ich zog den Abzug. Mit zitternden Händen öffnete ich die Tür und verließ das Zimmer. Im Flur stand Rosie. Sie erschrak und sah mich mit Augen voller Angst und Missverständnisse. Ich rutschte mein Zimmer, zog den Hebel um und ging zu Rosie. Sie wehrte sich nicht, Ich hob sie auf den Dachboden und sich geklettert.";
        }
    }

    /// <summary>
    /// Destroys the panel, which Unity removes at the end of the frame, then broadcasts hideDiary
    /// to the object named list and all of its children. DontRequireReceiver lets the call pass
    /// when nothing handles it. If no active object is named list, Find returns null and the
    /// broadcast throws.
    /// </summary>
    void hideDiary1()
    {
        Destroy(DiaryObj);
        GameObject.Find("list").BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Same as hideDiary1, but notifies the object named vedro.
    /// </summary>
    void hideDiary2()
    {
        Destroy(DiaryObj);
        GameObject.Find("vedro").BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Same as hideDiary1, but notifies the object named Janitor.
    /// </summary>
    void hideDiary3()
    {
        Destroy(DiaryObj);
        GameObject.Find("Janitor").BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Destroys the small panel and notifies the object named 1736.
    /// </summary>
    void hideDiary4()
    {
        Destroy(smallDiaryObj);
        GameObject.Find("1736").BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }
    /// <summary>
    /// Handles the first click on the final page. It plays the AudioSource on 11last, replaces the
    /// page text with its continuation, shows the podpis image, and rebinds the button to
    /// hideDiary6.
    /// </summary>
    void hideDiary5()
    {
        AudioSource boom = GameObject.Find("11last").GetComponent<AudioSource>();
        boom.Play();

        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "Я уже не владел собой, мои руки машинально вонзили лезвие в тело малышки. Тут я заметил два глаза торчащих из входа на чердак, в них застыл ужас. Это был Дэниэл. Я, как мог, сопротивлялся силе, овладевшей мной и выкрикнул \"Беги!\", парень сорвался с лестницы и бросился бежать. Мои ноги понесли меня следом. Я увидел как Дэниэл толкнул входную дверь и пустился прочь по дороге в ночную чащу леса. Сейчас я пишу это письмо в своей комнате и с ужасом осознаю, что я натворил. Это все он, чертов Вудс, я верил ему. Рози, Мэри, простите мою душу и на этот раз я вас не подведу. Я иду за тобой, Вудс!";
        }

        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "I mechanically impaled her body with an axe that I kept in the attic. And then I noticed two scared eyes staring at me from the ladder. It was Damien! I wasn't controlling my body, Mr. Woods controlled me like a puppet, \"Run\" I shouted to Damien. The boy ran down the stairs and rushed to the exit. My legs followed him. I was crying. The last thing I saw was young Damien Woods running away to the deep forest. This is all Mr. Woods' fault, he made me do it. Mary... Rosie... I beg you to forgive me, this time I won't make a mistake. I'm coming for you. Woods!";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "Elle a ri et a recouvert ses yeux de ses mains. Je l'ai tuée à coup de hache. Et juste après, j'ai remarqué deux yeux plein d'effroi m'observer depuis l'échelle. C'était Damien ! Je ne contrôlais pas mon corps. Monsieur Woods me contrôlait comme une marionnette. \"Cours !\" j'ai crié à l'intention de Damien. Damien est descendu des escaliers et a couru vers la sortie. Mes jambes se sont précipitées à sa poursuite. Je pleurais. La dernière chose que j'ai vue fut le jeune Damien Woods s'enfuir en direction de la forêt. Tout est la faute de Monsieur Woods, c'est lui qui m'a forcé à faire ça. Mary, Rossie. Je vous supplie de me pardonner, cette fois-ci je ne ferais pas d'erreur. Prépare-toi , Woods !";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "Es war dunkel und feucht. \"Was wir tun,\" - sagte Rosie? \"Spielen Sie das Spiel\" - sagte ich, aus der Wand zieht die Axt. Ich besitze selbst nicht,\nmeine Hände selbst stürzte die Klinge in den Körper des Babys. Dann sah ich zwei Augen, vom Eingang zum Dachboden vorsteht — gefroren Schrecken in ihnen. Es war Daniel. Ich widerstand, wie ich konnte, die mich gefangen zwingen, und rief: \"Lauf weg!\" Der Mann lief weg. Meine Beine trugen mich fur ihn. Daniel stieß die Tür auf und lief die Straße in der Nacht Wald Dickicht aus. Jetzt schreibe ich diesen Brief in meinem Zimmer und war entsetzt zu erkennen, dass ich getan hatte. Das ist alles, es ist ein verdammter Woods, ich glaubte ihm. Rosie, Mary, tut mir leid, meine Seele, und diesmal werde ich dich nicht im Stich lassen. Ich komme für Sie, Woods!";
        }

        GameObject.Find("podpis").GetComponent<Image>().enabled = true;
        // RemoveAllListeners clears the runtime listener that showDiary5 added. Without it, the
        // next click would run hideDiary5 again alongside hideDiary6 and replay the sound and
        // text. Listeners set up in the Inspector are not removed by this call.
        endDiaryObj.GetComponent<Button>().onClick.RemoveAllListeners();
        endDiaryObj.GetComponent<Button>().onClick.AddListener(() => { hideDiary6(); }); 
    }

    /// <summary>
    /// Closes the final page and notifies the object named car with hideDiary.
    /// </summary>
    void hideDiary6()
    {
        Destroy(endDiaryObj);
        GameObject.Find("car").BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Shows the help panel with the generic keep-searching message in the current language, the
    /// same text ShowHelp uses as its fallback.
    /// </summary>
    void toLate()
    {
        HelpObj = Instantiate(HelpObjPref);
        HelpObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        Text textHelp = GameObject.Find("HelpText").GetComponent<Text>();
        // The font size scales with screen width through int division: 1920/36 gives 53, and
        // 1280/36 gives 35.
        textHelp.fontSize = Screen.width / 36;

        if (lang == 1)
        {
            textHelp.text = "Кто ищет — тот всегда найдет! Не сдавайтесь, еще не время для подсказок.";
        }

        if (lang == 2)
        {
            textHelp.text = "He who seeks shall always find. Don't give up yet! It is too soon for hints...";
        }
        if (lang == 3)
        {
            textHelp.text = "Qui cherche finit toujours par trouver. N'abandonne pas encore, il est trop tôt pour un indice.";
        }
        if (lang == 4)
        {
            textHelp.text = "Wer sucht — er wird immer finden!\nGeben Sie nicht auf, ist nicht die Zeit für Tipps.";
        }
    }

    /// <summary>
    /// Help panel with a connection message. Only lang 1 has its own wording; lang 2, 3 and 4 all
    /// get the same English sentence.
    /// </summary>
    void noInet()
    {
        HelpObj = Instantiate(HelpObjPref);
        HelpObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        Text textHelp = GameObject.Find("HelpText").GetComponent<Text>();
        textHelp.fontSize = Screen.width / 36;

        if (lang == 1)
        {
            textHelp.text = "Проверьте соединение с Интернетом";
        }

        if (lang == 2)
        {
            textHelp.text = "Check your internet connection";
        }
        if (lang == 3)
        {
            textHelp.text = "Check your internet connection";
        }
        if (lang == 4)
        {
            textHelp.text = "Check your internet connection";
        }
    }

    /// <summary>
    /// Picks one hint from progress flags held by other classes and writes it into a new help
    /// panel. Each language block walks the same chain of conditions in the same order and stops at
    /// the first match. When nothing matches, the keep-searching message appears. Example: with
    /// every flag false and every counter 0, the chain falls through to the test that
    /// crestcoliderman.mangone and crestinv are both false, and shows the hint about the pram.
    /// </summary>
    void ShowHelp()
    {
        HelpObj = Instantiate(HelpObjPref);
        HelpObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        Text textHelp = GameObject.Find("HelpText").GetComponent<Text>();
        textHelp.fontSize = Screen.width / 36;

        if (lang == 1)
        {
            // The first test wins over all later ones. While runMan.runManDead is true and
            // gunActive is false, this doorbell hint shows regardless of any other state.
            if ((gunActive == false) && (runMan.runManDead == true))
            {
                textHelp.text = "Неужели ты не услышал звонок в дверь? Лучше сходить и проверить кто там.";
            }
            else
            {
                // Reached only when the doorbell test failed. It needs AtticStolbs.WormDead true
                // and runMan.runManDead false.
                if ((AtticStolbs.WormDead == true) && (runMan.runManDead == false))
                {
                    textHelp.text = "Как хорошо, что кто-то забыл топор на чердаке. Кажется, это поможет против того безголового монстра!";
                }
                else
                {
                    // The pillar-symbol hint needs ShowJanitor.LeverOpen true and
                    // AtticStolbs.WormDead still false.
                    if ((ShowJanitor.LeverOpen) && (!AtticStolbs.WormDead))
                    {
                        textHelp.text = "Я где-то уже видел эти фигуры на столбах. Кажется в одной из комнат, или в двух..";
                    }
                    else
                    {
                        if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == true) && (!AtticStolbs.WormDead) && (!ShowJanitor.LeverOpen))
                        {
                            textHelp.text = "Бабушка говорила, что лучшее средство от ржавчины — сода с водой.";
                        }
                        else
                        {
                            if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == true) && (AtticStolbs.WormDead == false) && (ShowJanitor.numPoster < 3))
                            {
                                textHelp.text = "На записке этой странной женщины были слова о какой-то блуднице, думаю я видел плакат голой женщины в гардеробной.";
                            }
                            else
                            {
                                if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == false))
                                {
                                    textHelp.text = "Кажется, из ванной доносились какие-то странные звуки. Лучше сходить проверить.";
                                }
                                else
                                {
                                    // The casket hint needs OpenJanitor.openDoorJanitor true and
                                    // LocketJanitor.janitorLockOpen false. It is tested before any
                                    // bobinaKol stage.
                                    if (LocketJanitor.janitorLockOpen == false && OpenJanitor.openDoorJanitor == true)
                                    {
                                        textHelp.text = "На шкатулке три замка. Да-да, поверьте, их там три. При прохождении игры вы так-же нашли 3 записки. Осталось сопоставить цифры...";
                                    }
                                    else
                                    {
                                        // The dial hint needs bobinaKol 3, both Phone.openPicMan
                                        // and LookMashinka.keyHandsome true, and OpenLock.lockOpen
                                        // still false. The next two tests cover keyHandsome false,
                                        // with the phone flag true or false.
                                        if ((bobinaKol == 3) && (Phone.openPicMan == true) && (LookMashinka.keyHandsome == true) && (OpenLock.lockOpen == false))
                                        {
                                            textHelp.text = "Истинные воры поговаривают, что сначала надо повернуть ручку сейфа вправо до нужного значения, затем влево! Повторять, пока не закончатся значения, ну или не надоест.";
                                        }
                                        else
                                        {
                                            if ((bobinaKol == 3) && (Phone.openPicMan == true) && (LookMashinka.keyHandsome == false))
                                            {
                                                textHelp.text = "Что там лепетал этот несчастный урод? Кажется, слово Handsome — что за глупости!";
                                            }
                                            else
                                            {
                                                if ((bobinaKol == 3) && (Phone.openPicMan == false) && (LookMashinka.keyHandsome == false))
                                                {
                                                    textHelp.text = "Может позвонить бедолаге, который закрылся у себя в номере? Я вроде видел телефон в холле на первом этаже.";
                                                }
                                                else
                                                {
                                                    // Example: bobinaKol 2 and keyHealthInv true, with
                                                    // every earlier test false (runMan.runManDead,
                                                    // AtticStolbs.WormDead, ShowJanitor.LeverOpen,
                                                    // LookHore.takeListHore and
                                                    // OpenJanitor.openDoorJanitor all false). This
                                                    // selects the hint about the key's medical label.
                                                    if ((bobinaKol == 2) && (keyHealthInv == true))
                                                    {
                                                        textHelp.text = "На ключе явно была этикетка с медицинским крестом.";
                                                    }
                                                    else
                                                    {
                                                        if ((bobinaKol == 2) && (ManFall.manfall == true) && (scalpelInv == true))
                                                        {
                                                            textHelp.text = "А что если применить скальпель по назначению! Не подумайте, я не псих.";
                                                        }
                                                        else
                                                        {
                                                            // This test has no bobinaKol condition, so the
                                                            // ceiling hint shows whenever the dinner door is
                                                            // open, ManFall.manfall is false and no earlier test
                                                            // matched.
                                                            if ((OpenDinner.openDoorDinner == true) && (ManFall.manfall == false))
                                                            {
                                                                textHelp.text = "С потолка столовой что-то капает. Я бы попробовал достать до него чем-то длинным!";
                                                            }
                                                            else
                                                            {
                                                                // Reached with manfall true once the earlier tests
                                                                // fail. It needs bobinaKol 1 and bobinaInv false,
                                                                // and the next test catches bobinaKol 1 with
                                                                // keyDinnerInv false.
                                                                if ((bobinaKol == 1) && (OpenDinner.openDoorDinner == true) && (ManFall.manfall == true) && (bobinaInv == false))
                                                                {
                                                                    textHelp.text = "Стоит искать предметы тщетельнее, например, заглянуть за шторы. Почему бы и нет?";
                                                                }
                                                                else
                                                                {
                                                                    if ((bobinaKol == 1) && (keyDinnerInv == false))
                                                                    {
                                                                        textHelp.text = "На записи парень говорил про ключ, который он спрятал в бачке унитаза.";
                                                                    }
                                                                    else
                                                                    {
                                                                        // keyinv is tested before combinv, so once the key
                                                                        // is held the well hint is no longer offered, even
                                                                        // if combinv is still true.
                                                                        if (keyinv == true)
                                                                        {
                                                                            textHelp.text = "Кажется вы видели замок, который висел на двери подвала.";
                                                                        }
                                                                        else
                                                                        {

                                                                            if (combinv == true)
                                                                            {
                                                                                textHelp.text = "Длины веревки достаточно, чтобы опустить ее в колодец и подцепить то, до чего не дотянуться.";
                                                                            }
                                                                            else
                                                                            {
                                                                                // The hook-and-rope hint needs
                                                                                // crestcoliderman.mangone true, the crest held and
                                                                                // the merge not yet done.
                                                                                if (crestcoliderman.mangone == true && combinv == false && crestHit.crestInventory == true)
                                                                                {
                                                                                    textHelp.text = "Интересно, что будет, если к веревке привязать крюк?";
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (crestcoliderman.mangone == false && putingDoll == true)
                                                                                    {
                                                                                        textHelp.text = "Святой крест — лучшая защита от нечести.";
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (crestcoliderman.mangone == false && crestinv == false)
                                                                                        {
                                                                                            textHelp.text = "Наверное кресту не место в коляске. Возможно в нее стоит положить, что-то более похожее на ребенка.";
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Same text as toLate, shown when no stage condition
                                                                                            // matches.
                                                                                            textHelp.text = "Кто ищет — тот всегда найдет! Не сдавайтесь, еще не время для подсказок.";
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // The English block repeats the Russian chain condition for condition. A change to one
        // chain has to be copied into all four to keep the languages consistent.
        if (lang == 2)
        {
            if ((gunActive == false) && (runMan.runManDead == true))
            {
                textHelp.text = "Haven't you heard the doorbell? Better go check who's there.";
            }
            else
            {
                if ((AtticStolbs.WormDead == true) && (runMan.runManDead == false))
                {
                    textHelp.text = "It's good that someone has left the axe in the attic. It could help with that headless creature.";
                }
                else
                {
                    if ((ShowJanitor.LeverOpen) && (!AtticStolbs.WormDead))
                    {
                        textHelp.text = "These symbols on the pillars seem familiar. You think you saw them in one of those rooms... or in more than one...";
                    }
                    else
                    {
                        if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == true) && (!AtticStolbs.WormDead) && (!ShowJanitor.LeverOpen))
                        {
                            textHelp.text = "Grandma has always said that the best cure for rust is soda water!";
                        }
                        else
                        {
                            if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == true) && (AtticStolbs.WormDead == false) && (ShowJanitor.numPoster < 3))
                            {
                                textHelp.text = "That strange woman's note mentioned the whore of Babylon... You think you saw a naked woman poster in the janitor's room.";
                            }
                            else
                            {
                                if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == false))
                                {
                                    textHelp.text = "You think you've heard weird noises coming from the bathroom... Better go check.";
                                }
                                else
                                {
                                    if (LocketJanitor.janitorLockOpen == false && OpenJanitor.openDoorJanitor == true)
                                    {
                                        textHelp.text = "There are three locks on the casket. Believe us, there are. You must have found three notes by now. The rest is to compare the digits.";
                                    }
                                    else
                                    {
                                        if ((bobinaKol == 3) && (Phone.openPicMan == true) && (LookMashinka.keyHandsome == true) && (OpenLock.lockOpen == false))
                                        {
                                            textHelp.text = "True thieves say: First you turn the safe's handle right until you reach the desired digit, than turn left, and then again untill it opens.";
                                        }
                                        else
                                        {
                                            if ((bobinaKol == 3) && (Phone.openPicMan == true) && (LookMashinka.keyHandsome == false))
                                            {
                                                textHelp.text = "What was that mumble of the disfigured poor guy? You head he whispered \"handsome\"... What nonsense.";
                                            }
                                            else
                                            {
                                                if ((bobinaKol == 3) && (Phone.openPicMan == false) && (LookMashinka.keyHandsome == false))
                                                {
                                                    textHelp.text = "How about we call that young man who locked himself in his room? You think you saw a phone in the first floor's hall.";
                                                }
                                                else
                                                {
                                                    if ((bobinaKol == 2) && (keyHealthInv == true))
                                                    {
                                                        textHelp.text = "There is a medkit label on the key.";
                                                    }
                                                    else
                                                    {
                                                        if ((bobinaKol == 2) && (ManFall.manfall == true) && (scalpelInv == true))
                                                        {
                                                            textHelp.text = "What if we use the scalpel for its purpose?! Don't take me for a freak...";
                                                        }
                                                        else
                                                        {
                                                            if ((OpenDinner.openDoorDinner == true) && (ManFall.manfall == false))
                                                            {
                                                                textHelp.text = "We think something is dripping from the dinner room's ceiling. We'd poke it with something long...";
                                                            }
                                                            else
                                                            {
                                                                if ((bobinaKol == 1) && (OpenDinner.openDoorDinner == true) && (ManFall.manfall == true) && (bobinaInv == false))
                                                                {
                                                                    textHelp.text = "A more detailed search might be worth it. Why don't you check behind the drapes?";
                                                                }
                                                                else
                                                                {
                                                                    if ((bobinaKol == 1) && (keyDinnerInv == false))
                                                                    {
                                                                        textHelp.text = "The guy on the record said that he hid a key in the toilet tank...";
                                                                    }
                                                                    else
                                                                    {
                                                                        if (keyinv == true)
                                                                        {
                                                                            textHelp.text = "You think you saw a lock on the basement entrance doors.";
                                                                        }
                                                                        else
                                                                        {

                                                                            if (combinv == true)
                                                                            {
                                                                                textHelp.text = "The rope is long enough to reach something in the well.";
                                                                            }
                                                                            else
                                                                            {
                                                                                if (crestcoliderman.mangone == true && combinv == false && crestHit.crestInventory == true)
                                                                                {
                                                                                    textHelp.text = "What would happen if you attached the hook to a rope?";
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (crestcoliderman.mangone == false && putingDoll == true)
                                                                                    {
                                                                                        textHelp.text = "Holy crucifix - the best against dark creatures.";
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (crestcoliderman.mangone == false && crestinv == false)
                                                                                        {
                                                                                            textHelp.text = "You guess crucifixes don't belong in prams. Better replace it with something more \"baby-like\".";
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            textHelp.text = "He who seeks shall always find. Don't give up yet! It is too soon for hints...";
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Same condition chain for lang 3, in the same order.
        if (lang == 3) //FRENCH
        {
            if ((gunActive == false) && (runMan.runManDead == true))
            {
                textHelp.text = "N'as-tu pas entendu la sonnette ? Tu ferais mieux d'aller voir qui est là.";
            }
            else
            {
                if ((AtticStolbs.WormDead == true) && (runMan.runManDead == false))
                {
                    textHelp.text = "C'est bien que quelqu'un ait laissé une hache dans le grenier. Je pense qu'elle pourra être utile avec cette créature sans tête.";
                }
                else
                {
                    if ((ShowJanitor.LeverOpen) && (!AtticStolbs.WormDead))
                    {
                        textHelp.text = "Ces symboles sur ces piliers me semblent familiers. Je pense les avoir vus dans une de ces chambres... ou dans deux chambres...";
                    }
                    else
                    {
                        if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == true) && (!AtticStolbs.WormDead) && (!ShowJanitor.LeverOpen))
                        {
                            textHelp.text = "De la soude - Grand-mère disait que c'était le meilleur traitement contre la rouille.";
                        }
                        else
                        {
                            if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == true) && (AtticStolbs.WormDead == false) && (ShowJanitor.numPoster < 3))
                            {
                                textHelp.text = "La note de cette étrange femme mentionnait la putain de Babylone... Je crois avoir vu le poster d'une femme nue dans la chambre du concierge.";
                            }
                            else
                            {
                                if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == false))
                                {
                                    textHelp.text = "Je crois avoir entendu d'étranges bruits qui viennent de la salle de bain... Il vaut mieux vérifier.";
                                }
                                else
                                {
                                    if (LocketJanitor.janitorLockOpen == false && OpenJanitor.openDoorJanitor == true)
                                    {
                                        textHelp.text = "Il y'a trois cadenas sur le casier. Crois-nous, ils y sont. Tu devrais avoir trouvé trois notes à présent. Il reste à les comparer aux chiffres.";
                                    }
                                    else
                                    {
                                        if ((bobinaKol == 3) && (Phone.openPicMan == true) && (LookMashinka.keyHandsome == true) && (OpenLock.lockOpen == false))
                                        {
                                            textHelp.text = "Les vrais voleurs disent : D'abord tourner doucement vers la droite jusqu'à atteindre le chiffre voulu, puis tourner vers la gauche et recommencer l'opération jusqu'à l'ouverture.";
                                        }
                                        else
                                        {
                                            if ((bobinaKol == 3) && (Phone.openPicMan == true) && (LookMashinka.keyHandsome == false))
                                            {
                                                textHelp.text = "Quel était ce marmonnement d'un pauvre garçon ? Je crois l'avoir entendu murmurer \"Handsome\"... Ca ne veut rien dire.";
                                            }
                                            else
                                            {
                                                if ((bobinaKol == 3) && (Phone.openPicMan == false) && (LookMashinka.keyHandsome == false))
                                                {
                                                    textHelp.text = "Et si nous appelions ce jeune homme qui s'est enfermé dans sa chambre ? Je crois avoir vu un téléphone dans le hall au rez-de-chaussée.";
                                                }
                                                else
                                                {
                                                    if ((bobinaKol == 2) && (keyHealthInv == true))
                                                    {
                                                        textHelp.text = "Il y'a une étiquette medikit sur la clé.";
                                                    }
                                                    else
                                                    {
                                                        if ((bobinaKol == 2) && (ManFall.manfall == true) && (scalpelInv == true))
                                                        {
                                                            textHelp.text = "Et si nous utilisions le scalpel dans ce but ? Ne me prenez pas pour un malade.";
                                                        }
                                                        else
                                                        {
                                                            if ((OpenDinner.openDoorDinner == true) && (ManFall.manfall == false))
                                                            {
                                                                textHelp.text = "Je pense que quelque chose coule du plafond de la salle à manger. Je pourrais le pousser avec quelque chose d'assez long...";
                                                            }
                                                            else
                                                            {
                                                                if ((bobinaKol == 1) && (OpenDinner.openDoorDinner == true) && (ManFall.manfall == true) && (bobinaInv == false))
                                                                {
                                                                    textHelp.text = "Il vaut mieux chercher avec plus d'attention. Peut-être regarder derrière les draps? Pourquoi pas?";
                                                                }
                                                                else
                                                                {
                                                                    if ((bobinaKol == 1) && (keyDinnerInv == false))
                                                                    {
                                                                        textHelp.text = "Le gars de l'enregistrement a dit qu'il a caché une clé dans le réservoir des toilettes.";
                                                                    }
                                                                    else
                                                                    {
                                                                        if (keyinv == true)
                                                                        {
                                                                            textHelp.text = "Je pense que tu a vu un cadenas sur les portes d'entrée du sous-sol.";
                                                                        }
                                                                        else
                                                                        {

                                                                            if (combinv == true)
                                                                            {
                                                                                textHelp.text = "La corde est assez longue pour atteindre quelque chose dans le puits.";
                                                                            }
                                                                            else
                                                                            {
                                                                                if (crestcoliderman.mangone == true && combinv == false && crestHit.crestInventory == true)
                                                                                {
                                                                                    textHelp.text = "Je me demande ce qui va se passer si j'attache ce crochet à une corde.";
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (crestcoliderman.mangone == false && putingDoll == true)
                                                                                    {
                                                                                        textHelp.text = "Un crucifix - la meilleure arme contre les créatures du diable.";
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (crestcoliderman.mangone == false && crestinv == false)
                                                                                        {
                                                                                            textHelp.text = "Je suppose qu'un crucifix n'a rien à faire dans un landau. Il vaut mieux y mettre quelque chose qui convienne mieux à un bébé.";
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            textHelp.text = "Qui cherche finit toujours par trouver. N'abandonne pas encore, il est trop tôt pour un indice.";
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Same condition chain for lang 4, in the same order.
        if (lang == 4) //GERMAN
        {
            if ((gunActive == false) && (runMan.runManDead == true))
            {
                textHelp.text = "Können Sie nicht die Türklingel hören? Besser gehen und überprüfen, wer da ist.";
            }
            else
            {
                if ((AtticStolbs.WormDead == true) && (runMan.runManDead == false))
                {
                    textHelp.text = "Es ist gut, dass jemand die Axt auf dem Dachboden vergessen. Ich denke, es gegen einen Headless Monster helfen!";
                }
                else
                {
                    if ((ShowJanitor.LeverOpen) && (!AtticStolbs.WormDead))
                    {
                        textHelp.text = "Irgendwo hatte ich diese Zahlen auf den Säulen zu sehen.In ein oder zwei Zimmer...";
                    }
                    else
                    {
                        if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == true) && (!AtticStolbs.WormDead) && (!ShowJanitor.LeverOpen))
                        {
                            textHelp.text = "Die Großmutter sagte, dass das beste Mittel gegen Rost — Soda mit Wasser.";
                        }
                        else
                        {
                            if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == true) && (AtticStolbs.WormDead == false) && (ShowJanitor.numPoster < 3))
                            {
                                textHelp.text = "Die Notiz dieser fremden Frau hatte die Worte über eine Prostituierte. Ich denke, dass ich ein Plakat von einer nackten Frau in der Umkleidekabine sah.";
                            }
                            else
                            {
                                if ((LookHore.takeListHore == true) && (BathroomGhost.OpenBathroom == false))
                                {
                                    textHelp.text = "Es scheint, seltsame Geräusche aus dem Badezimmer zu hören waren. Sie würden besser gehen und zu überprüfen.";
                                }
                                else
                                {
                                    if (LocketJanitor.janitorLockOpen == false && OpenJanitor.openDoorJanitor == true)
                                    {
                                        textHelp.text = "Schatulle hat drei Schlösser. Ja, glauben Sie mir, sie sind es drei. Im Laufe des Spiels hat Sie 3 der Note gefunden. Es bleibt die Zahlen vergleichen.";
                                    }
                                    else
                                    {
                                        if ((bobinaKol == 3) && (Phone.openPicMan == true) && (LookMashinka.keyHandsome == true) && (OpenLock.lockOpen == false))
                                        {
                                            textHelp.text = "Die wahren Diebe sagen, dass Sie zuerst den Hebel von der sicheren nach rechts auf den gewünschten Wert drehen, Dann nach links! Wiederholen Sie, bis Sie aus Werten laufen, oder bis Sie sich langweilen.";
                                        }
                                        else
                                        {
                                            if ((bobinaKol == 3) && (Phone.openPicMan == true) && (LookMashinka.keyHandsome == false))
                                            {
                                                textHelp.text = "Was plapperte diese unglückliche Freak? Es scheint, das Wort \"handsome\" — Was für ein Unsinn!";
                                            }
                                            else
                                            {
                                                if ((bobinaKol == 3) && (Phone.openPicMan == false) && (LookMashinka.keyHandsome == false))
                                                {
                                                    textHelp.text = "Vielleicht den armen Kerl nennen, die in den Raum geschlossen? Ich sah das Telefon in der Lobby im Erdgeschoss.";
                                                }
                                                else
                                                {
                                                    if ((bobinaKol == 2) && (keyHealthInv == true))
                                                    {
                                                        textHelp.text = "Etikett mit einem medizinischen Kreuz war genau auf der Schlüssel.";
                                                    }
                                                    else
                                                    {
                                                        if ((bobinaKol == 2) && (ManFall.manfall == true) && (scalpelInv == true))
                                                        {
                                                            textHelp.text = "Und was, wenn wir wenden das Skalpell! Denkt nicht, ich bin nicht verrückt.";
                                                        }
                                                        else
                                                        {
                                                            if ((OpenDinner.openDoorDinner == true) && (ManFall.manfall == false))
                                                            {
                                                                textHelp.text = "Von der Decke Speise etwas tropft. Versuchen Sie, ihn etwas lange zu erreichen!";
                                                            }
                                                            else
                                                            {
                                                                if ((bobinaKol == 1) && (OpenDinner.openDoorDinner == true) && (ManFall.manfall == true) && (bobinaInv == false))
                                                                {
                                                                    textHelp.text = "Es ist notwendig, für die Einzelteile sorgfältig zu suchen, beispielsweise hinter dem Vorhang zu suchen. Warum nicht?";
                                                                }
                                                                else
                                                                {
                                                                    if ((bobinaKol == 1) && (keyDinnerInv == false))
                                                                    {
                                                                        textHelp.text = "Auf der Platte Kerl reden über die Schlüssel, die er in den Spülkasten versteckt.";
                                                                    }
                                                                    else
                                                                    {
                                                                        if (keyinv == true)
                                                                        {
                                                                            textHelp.text = "Ich denke, dass man die Burg gesehen haben, die an der Kellertür hing.";
                                                                        }
                                                                        else
                                                                        {

                                                                            if (combinv == true)
                                                                            {
                                                                                textHelp.text = "Seil lang genug, um es in das Bohrloch abzusenken und abholen Dinge, die nicht erreichen.";
                                                                            }
                                                                            else
                                                                            {
                                                                                if (crestcoliderman.mangone == true && combinv == false && crestHit.crestInventory == true)
                                                                                {
                                                                                    textHelp.text = "Ich frage mich, was passieren würde, wenn den Haken am Seil binden?";
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (crestcoliderman.mangone == false && putingDoll == true)
                                                                                    {
                                                                                        textHelp.text = "Heilig-Kreuz — der beste Schutz gegen das Böse.";
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (crestcoliderman.mangone == false && crestinv == false)
                                                                                        {
                                                                                            textHelp.text = "Wahrscheinlich hat das Kreuz keinen Platz im Kinderwagen. Vielleicht ist es so etwas wie ein Kind zu setzen.";
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            textHelp.text = "Wer sucht — er wird immer finden!\nGeben Sie nicht auf, ist nicht die Zeit für Tipps.";
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows one fixed Russian sentence in the help panel, whatever lang is set to.
    /// </summary>
    void NotShowHelp()
    {
        HelpObj = Instantiate(HelpObjPref);
        HelpObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        Text textHelp = GameObject.Find("HelpText").GetComponent<Text>();
        textHelp.fontSize = Screen.width / 36;

        textHelp.text = "Чтобы получить подсказку - необходимо просмотреть блок рекламы до конца";

    }

    /// <summary>
    /// Toggles column 1's selection and refreshes InvetoryObjPick. button2pick to button4pick do
    /// the same for their own columns.
    /// </summary>
    void button1pick()
    {
        buttonInv1 = !buttonInv1;
        buttonPick();
    }

    void button2pick()
    {
        buttonInv2 = !buttonInv2;
        buttonPick();
    }

    void button3pick()
    {
        buttonInv3 = !buttonInv3;
        buttonPick();
    }

    void button4pick()
    {
        buttonInv4 = !buttonInv4;
        buttonPick();
    }

    /// <summary>
    /// Reduces the selection flags to one number, the lowest selected column among 1 to 4; columns
    /// 5 and 6 never affect it. Example: buttonInv2 and buttonInv3 both true, as when a hook and
    /// hang pair is selected, gives 2. All four false gives 0.
    /// </summary>
    void buttonPick()
    {
        if (buttonInv1)
        {
            InvetoryObjPick = 1;
        }
        else if (buttonInv2)
        {
            InvetoryObjPick = 2;
        }
        else if (buttonInv3)
        {
            InvetoryObjPick = 3;
        }
        else if (buttonInv4)
        {
            InvetoryObjPick = 4;
        }
        else
        {
            InvetoryObjPick = 0;
        }
    }

    /// <summary>
    /// Shifts positions left relative to bobinaNum: each of svabrNum, scalpelNum, keyJanitorNum,
    /// flashLightNum and gunNum that is greater than bobinaNum drops by one. Example: bobinaNum 1,
    /// flashLightNum 2 and gunNum 3 become flashLightNum 1 and gunNum 2, which moves the gun into
    /// its column-2 branch. bobinaNum itself is not changed, and neither are sodaNum and the other
    /// counters.
    /// </summary>
    void inventoryRestruct()
    {
        // A position of 0 never shifts while bobinaNum is 0 or more, because 0 is not greater than
        // bobinaNum.
        if (svabrNum > bobinaNum)
        {
            svabrNum--;
        }

        if (scalpelNum > bobinaNum)
        {
            scalpelNum--;
        }

        if (keyJanitorNum > bobinaNum)
        {
            keyJanitorNum--;
        }

        if (flashLightNum > bobinaNum)
        {
            flashLightNum--;
        }

        if (gunNum > bobinaNum)
        {
            gunNum--;
        }
    }

}
