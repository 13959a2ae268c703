/*
 * Plays the ending sequence. Start caches the Fon image and Text1 and launches Awake2. Awake2
 * fades Fon out, shows three narration lines in the chosen language, then asks Inventory to
 * showDiary5. hideDiary switches the music, enables the two end animations and starts Titr. Titr
 * fades Fon back in, fades the credit captions in and out one after another, destroys several
 * named objects, sets GameEnd and loads ScaneTrue.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Collections.Generic;


public class TheEnd : MonoBehaviour
{
    /// <summary>
    /// Being static, the flag keeps its value across the load of ScaneTrue. It stays false until
    /// Titr has finished the credits.
    /// </summary>
    public static bool GameEnd = false;

    /// <summary>
    /// Holds Fon's Image; Awake2 fades its alpha to about 0 and Titr fades it back toward 1.
    /// </summary>
    Image FonRen;
    Text text1;
    SpriteRenderer endRen;
    Animator endAnim;
    SpriteRenderer endRen1;
    Animator endAnim1;
    SpriteRenderer endRen2;
    Animator endAnim2;

    void Start()
    {
        FonRen = GameObject.Find("Fon").GetComponent<Image>();
        text1 = GameObject.Find("Text1").GetComponent<Text>();
        // Awake2 waits 2 s before touching FonRen and text1, both assigned above, so the coroutine
        // can start before the end-animation references are cached.
        StartCoroutine("Awake2");


        endRen1 = GameObject.Find("endAnim1").GetComponent<SpriteRenderer>();
        endAnim1 = GameObject.Find("endAnim1").GetComponent<Animator>();
        endRen2 = GameObject.Find("endAnim2").GetComponent<SpriteRenderer>();
        endAnim2 = GameObject.Find("endAnim2").GetComponent<Animator>();


            // This is the same 1.4 aspect test as the other scenes, applied here only to the
            // camera. For example, 4:3 (1.33) gets orthographic size 6.5.
            if ((float)(Screen.width) / (Screen.height) < 1.4f)
        {GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;}
    
    }


    IEnumerator Awake2()
    {
        yield return new WaitForSeconds(2f);
        // 21 steps of -0.05 take alpha from 1 down to about 0, so Fon ends transparent after
        // roughly 1.05 s.
        float alpha = 1f;
        for (int i = 0; i < 21; i++)
        {
            FonRen.color = new Color(1f, 1f, 1f, alpha);
            alpha -= 0.05f;

            yield return new WaitForSeconds(0.05f);
        }
        // Each language shows three lines, 6 s and then 7 s apart. A lang outside 1–4 skips
        // straight to the final 7 s wait and leaves Text1 unchanged.
        if (Inventory.lang == 1)
        {
            text1.text = "Вы приходите в сознание и понимаете, что ужас позади. Мотор автомобиля тихо работает, унося вас прочь от кошмара.";
            yield return new WaitForSeconds(6f);
            text1.text = "Вам все равно куда ехать, главное подальше отсюда. Вы наконец можете расслабиться и устраиваетесь поудобней на мягком сидении автомобиля.";
            yield return new WaitForSeconds(7f);
            text1.text = "Перед тем как провалится в сон, ваша рука нащупываете бумажку. Она исписана с двух сторон.";
        }
        if (Inventory.lang == 2)
        {
            text1.text = "You're awake. You realise that the nightmare is over. The car gently carries you away from the woods.";
            yield return new WaitForSeconds(6f);
            text1.text = "You don't care where to go. You've escaped that cursed house, that's all that's important.";
            yield return new WaitForSeconds(7f);
            text1.text = "After falling asleep again you notice a paper sheet near you, it's completely worn out.";
        }
        if (Inventory.lang == 3)
        {
            text1.text = "Tu es réveillé. Tu te rends compte que ce cauchemar est terminé. Une voiture t'emmène loin de ces bois.";
            yield return new WaitForSeconds(6f);
            text1.text = "Tu te fiches où aller. Tu t'es échappé de cette maudite maison, c'est ce qui est le plus important.";
            yield return new WaitForSeconds(7f);
            text1.text = "Après t'être endormi de nouveau, tu remarques une feuille de papier à côté de toi. Elle est complètement usée.";
        }
        if (Inventory.lang == 4)
        {
            text1.text = "Sie kommen, um das Bewusstsein und realisieren alle dahinter. Das Auto läuft leise, Wegnehmen Sie von dem Alptraum.";
            yield return new WaitForSeconds(6f);
            text1.text = "Sie kümmern sich nicht, wohin sie gehen, die Hauptsache hier raus. Sie können endlich entspannen und ruhig auf dem weichen Sitz des Autos sitzen.";
            yield return new WaitForSeconds(7f);
            text1.text = "Bevor du einschläfst, fühlt sich den Arm ein Stück Papier.\nEr ist mit zwei Seiten bemalt.";
        }
        // After the last line has been shown for 7 s, the sound plays, the text is cleared and
        // Inventory is asked to showDiary5. The credits begin only when hideDiary runs.
        yield return new WaitForSeconds(7f);
        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();
        text1.text = string.Empty;
        GameObject.Find("Inventory").BroadcastMessage("showDiary5", SendMessageOptions.DontRequireReceiver);

    }
    /// <summary>
    /// Stops 11last, starts 22last, enables both end sprites and animators, and starts Titr. It
    /// needs Start to have run first, because endRen1, endAnim1, endRen2 and endAnim2 are cached
    /// there.
    /// </summary>
    void hideDiary()
    {


        AudioSource audio1 = GameObject.Find("11last").GetComponent<AudioSource>();
        audio1.Stop();


        AudioSource audio2 = GameObject.Find("22last").GetComponent<AudioSource>();
        audio2.Play();
        endRen1.enabled = true;
        endAnim1.enabled = true;
        endRen2.enabled = true;
        endAnim2.enabled = true;
        StartCoroutine("Titr"); // Запускаем титры
    }


    IEnumerator Titr()
    {
        // Fon's sound is stopped while its image fades back in. i runs from 0 to 0.98 in 50 steps,
        // about 2.5 s, which leaves the layer nearly opaque.
        AudioSource audio3 = GameObject.Find("Fon").GetComponent<AudioSource>();
        audio3.Stop();
        for (float i = 0; i < 1; i += 0.02f)
        {
            FonRen.color = new Color(1f, 1f, 1f, i);

            yield return new WaitForSeconds(0.05f);
        }
        AudioSource audio = GameObject.Find("endAnim1").GetComponent<AudioSource>();
        audio.Play();

        // Every caption follows one pattern: start at alpha 0, set the text, fade in, hold 2 s,
        // fade out. The 1.05 bound lets the fade-in reach about 1.04 instead of stopping at 0.98.
        // The -0.05 bound lets the fade-out end at or below 0. Each fade is about 53 steps of 0.05
        // s, roughly 2.65 s.
        text1.color = new Color(1f, 1f, 1f, 0f);
        text1.text = "a game by team support";
        for (float i = 0; i < 1.05; i += 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }
        // 22last, started in hideDiary, is stopped once the first caption has fully faded in.
        AudioSource audio2 = GameObject.Find("22last").GetComponent<AudioSource>();
        audio2.Stop();

        yield return new WaitForSeconds(2f);
        for (float i = 1; i > -0.05; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        text1.text = "gfx/music - Dana Holt";
        for (float i = 0; i < 1.05; i += 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        yield return new WaitForSeconds(2f);
        for (float i = 1; i > -0.05; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        text1.text = "programming - Marin Oleg";
        for (float i = 0; i < 1.05; i += 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        yield return new WaitForSeconds(2f);
        for (float i = 1; i > -0.05; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        text1.text = "voice - Dana Holt/Lena Holt";
        for (float i = 0; i < 1.05; i += 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        yield return new WaitForSeconds(2f);
        for (float i = 1; i > -0.05; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        text1.text = "English editor & our No.1 Fan - Sam Carter";
        for (float i = 0; i < 1.05; i += 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }


        yield return new WaitForSeconds(2f);
        for (float i = 1; i > -0.05; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        text1.text = "Deutsch - Orlova Nina";
        for (float i = 0; i < 1.05; i += 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        yield return new WaitForSeconds(2f);
        for (float i = 1; i > -0.05; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        text1.text = "French - Sample Lingua";
        for (float i = 0; i < 1.05; i += 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        yield return new WaitForSeconds(2f);
        for (float i = 1; i > -0.05; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }


        text1.text = "thanks for playing";
        for (float i = 0; i < 1.05; i += 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        yield return new WaitForSeconds(2f);
        for (float i = 1; i > -0.05; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        text1.text = "this is not, The End..";
        for (float i = 0; i < 1.05; i += 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }

        yield return new WaitForSeconds(2f);
        for (float i = 1; i > -0.05; i -= 0.02f)
        {
            yield return new WaitForSeconds(0.05f);
            text1.color = new Color(1f, 1f, 1f, i);
        }


        // Destroys the named objects before the scene load, so none of them remain when ScaneTrue
        // starts.
        GameObject delinv = GameObject.Find("Inventory");
        Destroy(delinv);

        GameObject delfor = GameObject.Find("forest_ambience");
        Destroy(delfor);

        GameObject deldiar = GameObject.Find("DiarySound");
        Destroy(deldiar);

        GameObject delcry = GameObject.Find("baby_crying");
        Destroy(delcry);
        



        // GameEnd is raised before LoadScene, so it is already true for any code that reads it
        // once ScaneTrue is running.
        GameEnd = true;
        SceneManager.LoadScene("ScaneTrue");

    }
}
