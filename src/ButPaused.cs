/*
 * Runs a pause screen. At Start it stops the HouseAmbient sound, sets the camera size on screens
 * with an aspect ratio under 1.4, writes the button labels for the language in Inventory.lang and
 * hooks the Hint button to a help request. The public methods each play a click sound, then
 * continue, load, save or return to MainScreen. Continue and Load run as coroutines that broadcast
 * Black to Fon and wait 0.5 seconds before changing scene or broadcasting loadPosition. SaveGame
 * and LoadGame share the static CreateLoad flag: saving sets it, which brightens the Load label
 * and lets a later LoadGame go ahead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class ButPaused : MonoBehaviour {

    /// <summary>
    /// Static, so it keeps its value across scene loads for the rest of the run. It starts false,
    /// and within this class only SaveGame sets it true.
    /// </summary>
    public static bool CreateLoad;

	// Use this for initialization
	void Start () {

        float width = Screen.width;
        float height = Screen.height;
        float widthHeight = width / height;
        AudioSource sounds = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
        sounds.Stop();

        if (widthHeight < 1.4f)
        {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;         
        }

       
       
        // A value of Inventory.lang outside 1 to 4 leaves every label as the scene authored it.
        if (Inventory.lang == 1)
        {
            // With CreateLoad set, the Load label is drawn full white, and otherwise grey at 0.8.
            // The colour is the only difference between the two states, since the text is the
            // same.
            if (CreateLoad)
            {
                Text loadT = GameObject.Find("LoadBut").GetComponent<Text>();
                loadT.text = "Загрузить";
                loadT.color = new Color(1f, 1f, 1f, 1f);
            }

            if (!CreateLoad)
            {
                Text loadT = GameObject.Find("LoadBut").GetComponent<Text>();
                loadT.text = "Загрузить";
                loadT.color = new Color(0.8f, 0.8f, 0.8f, 1f);
            }
            Text continueButT = GameObject.Find("ContBut").GetComponent<Text>();
            continueButT.text = "Продолжить";

            Text saveButT = GameObject.Find("SaveBut").GetComponent<Text>();
            saveButT.text = "Сохранить";

            Text menuButT = GameObject.Find("MenuBut").GetComponent<Text>();
            menuButT.text = "В меню";
            

            Text hintButT = GameObject.Find("Hint").GetComponent<Text>();
            hintButT.text = "Подсказка";
        }

        if (Inventory.lang == 2)
        {
            if (CreateLoad)
            {
                Text loadT = GameObject.Find("LoadBut").GetComponent<Text>();
                loadT.text = "Load";
                loadT.color = new Color(1f, 1f, 1f, 1f);
            }

            if (!CreateLoad)
            {
                Text loadT = GameObject.Find("LoadBut").GetComponent<Text>();
                loadT.text = "Load";
                loadT.color = new Color(0.8f, 0.8f, 0.8f, 1f);
            }
            Text continueButT = GameObject.Find("ContBut").GetComponent<Text>();
            continueButT.text = "Continue";

            Text saveButT = GameObject.Find("SaveBut").GetComponent<Text>();
            saveButT.text = "Save";

            Text menuButT = GameObject.Find("MenuBut").GetComponent<Text>();
            menuButT.text = "Main Menu";

            Text hintButT = GameObject.Find("Hint").GetComponent<Text>();
            hintButT.text = "Hint";
        }

        if (Inventory.lang == 3)
        {
            if (CreateLoad)
            {
                Text loadT = GameObject.Find("LoadBut").GetComponent<Text>();
                loadT.text = "Charger";
                loadT.color = new Color(1f, 1f, 1f, 1f);
            }

            if (!CreateLoad)
            {
                Text loadT = GameObject.Find("LoadBut").GetComponent<Text>();
                loadT.text = "Charger";
                loadT.color = new Color(0.8f, 0.8f, 0.8f, 1f);
            }
            Text continueButT = GameObject.Find("ContBut").GetComponent<Text>();
            continueButT.text = "Continuer";

            Text saveButT = GameObject.Find("SaveBut").GetComponent<Text>();
            saveButT.text = "Sauvegarder";

            Text menuButT = GameObject.Find("MenuBut").GetComponent<Text>();
            menuButT.text = "Menu principal";

            Text hintButT = GameObject.Find("Hint").GetComponent<Text>();
            hintButT.text = "Indice";
        }

        if (Inventory.lang == 4)
        {
            if (CreateLoad)
            {
                Text loadT = GameObject.Find("LoadBut").GetComponent<Text>();
                loadT.text = "Belastung";
                loadT.color = new Color(1f, 1f, 1f, 1f);
            }

            if (!CreateLoad)
            {
                Text loadT = GameObject.Find("LoadBut").GetComponent<Text>();
                loadT.text = "Belastung";
                loadT.color = new Color(0.8f, 0.8f, 0.8f, 1f);
            }
            Text continueButT = GameObject.Find("ContBut").GetComponent<Text>();
            continueButT.text = "Fortsetzen";

            Text saveButT = GameObject.Find("SaveBut").GetComponent<Text>();
            saveButT.text = "Sparen";

            Text menuButT = GameObject.Find("MenuBut").GetComponent<Text>();
            menuButT.text = "Im Spielmenü";

            Text hintButT = GameObject.Find("Hint").GetComponent<Text>();
            hintButT.text = "Hilfe";
        }


        // Hint is looked up twice, once for its Text above and here for its Button, so the object
        // named Hint must carry both components.
        GameObject.Find("Hint").GetComponent<Button>().onClick.AddListener(delegate 
        {
            reklama();
        });
  
    }

    void reklama()
    {
        // Asks whatever under the Inventory object handles ShowHelp to show a hint. If nothing
        // handles it, the click does nothing.
        GameObject.Find("Inventory").BroadcastMessage("ShowHelp", SendMessageOptions.DontRequireReceiver);
    }

    IEnumerator Continue()
    {
        GameObject.Find("Fon").BroadcastMessage("Black", SendMessageOptions.DontRequireReceiver);
        
        // The scene switch comes 0.5 seconds after Black is broadcast, so anything Fon does in
        // that time is shown before the current scene unloads.
        yield return new WaitForSeconds(0.5f);
        // Loads whichever scene Inventory.levelnumber identifies, so that value must already be
        // set when Continue runs.
        SceneManager.LoadScene(Inventory.levelnumber);
    }

    IEnumerator Load()
    {
        GameObject.Find("Fon").BroadcastMessage("Black", SendMessageOptions.DontRequireReceiver);
       
        yield return new WaitForSeconds(0.5f);
        // No scene change happens here. Restoring the saved position is left to the loadPosition
        // receiver under ContrlPanel.
        GameObject.Find("ContrlPanel").BroadcastMessage("loadPosition", SendMessageOptions.DontRequireReceiver);
    }

    public void Continue2()
    {
        AudioSource sounds = GameObject.Find("ContBut").GetComponent<AudioSource>();
        sounds.Play();
        // The coroutine is started by its name as a string, so renaming the Continue method
        // without changing this string stops it from starting. The same holds for Load and
        // SaveFlash below.
        StartCoroutine("Continue");    
    }

   
    public void LoadGame()
    {
      
        // Without a save in this run, a click only plays LoadBut's sound and nothing loads.
        if (CreateLoad)
        {
            AudioSource sounds = GameObject.Find("ContBut").GetComponent<AudioSource>();
            sounds.Play();
            StartCoroutine("Load");
        }

        if (!CreateLoad)
        {
            AudioSource sounds = GameObject.Find("LoadBut").GetComponent<AudioSource>();
            sounds.Play();
        }
 


        
    }

    public void SaveGame()
    {
        // The flag is set before the broadcast, so it is true even if nothing under ContrlPanel
        // receives savePosition.
        CreateLoad = true;
        AudioSource sounds = GameObject.Find("ContBut").GetComponent<AudioSource>();
        sounds.Play();
        GameObject.Find("ContrlPanel").BroadcastMessage("savePosition", SendMessageOptions.DontRequireReceiver);

        //делает слот загрузки проявленным
        Text loadT = GameObject.Find("LoadBut").GetComponent<Text>();
        loadT.color = new Color(1f, 1f, 1f, 1f);
        StartCoroutine("SaveFlash");
    }


    IEnumerator SaveFlash()
    {
        Image savingImg = GameObject.Find("Saving").GetComponent<Image>();
      
        // Fades the Saving image in and out twice. Alpha rises in 0.02 steps from 0 to about 0.8,
        // and the 0.801 bound lets a running sum near 0.8 through whichever way float rounding
        // falls. A 0.0005 second wait is shorter than a frame, so each step takes about one frame
        // and each fade about 40 frames.
        for (float i = 0; i < 0.801f; i += 0.02f)
        {
            yield return new WaitForSeconds(0.0005f);
            savingImg.color = new Color(1f, 1f, 1f, i);
        }

        for (float i = 0.8f; i > 0f; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.0005f);
            savingImg.color = new Color(1f, 1f, 1f, i);
        }

        for (float i = 0; i < 0.801f; i += 0.02f)
        {
            yield return new WaitForSeconds(0.0005f);
            savingImg.color = new Color(1f, 1f, 1f, i);
        }

        for (float i = 0.8f; i > 0f; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.0005f);
            savingImg.color = new Color(1f, 1f, 1f, i);
        }


    }

    public void loadMenu()
    {
        GameObject.Find("Fon").BroadcastMessage("Black", SendMessageOptions.DontRequireReceiver);
        // The ContBut sound is fetched here but played only after the objects below are destroyed,
        // just before LoadScene.
        AudioSource sounds = GameObject.Find("ContBut").GetComponent<AudioSource>();

        GameObject _inventory = GameObject.Find("Inventory");
        // Four objects are found by name and destroyed before the switch to MainScreen. Destroy
        // takes effect at the end of the current frame.
        Destroy(_inventory);

        GameObject _forestAmbient = GameObject.Find("forest_ambience");
        Destroy(_forestAmbient);

        GameObject _diarySound = GameObject.Find("DiarySound");
        Destroy(_diarySound);

        GameObject _babycrying = GameObject.Find("baby_crying");
        Destroy(_babycrying);

        sounds.Play();
        SceneManager.LoadScene("MainScreen");
    }

}
