/*
 * Shows the scene's intro text and runs its death sequence. Start stops the house ambience, resets
 * the static lastdeath flag, adjusts the layout on narrow screens and sends a localized room
 * description. startDeath swaps the visible sprite, plays the shot sound, sets lastdeath and
 * starts the DeahtWoods coroutine. That coroutine hides the menu, bag and panel controls, fades in
 * the Fon image, and shows three localized lines in Text3, fading each out. Finally it sets
 * deadScane2.dead.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ButWoods : MonoBehaviour {
    /// <summary>
    /// Public and static, so other classes can read it. It is false from Start until startDeath
    /// runs.
    /// </summary>
    public static bool lastdeath;

    void Start(){
        AudioSource HA = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
        HA.Stop();

        // Reset here because statics survive scene loads, so a value left from an earlier run of
        // this scene would otherwise carry over.
        lastdeath = false;

        // Same narrow-screen layout as ButAttic: a 4:3 screen (1.333) takes it, a 16:9 one (1.78)
        // does not.
        if((float)Screen.width/Screen.height < 1.4f){ //ipad resize ui
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
            RectTransform rt1 = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            rt1.anchorMin = new Vector2 (0f, 0.885f);
            RectTransform rt2 = GameObject.Find("BagBut").GetComponent<RectTransform>();
            rt2.anchorMin = new Vector2 (0.9f, 0.885f);
        }

        //Russian
        if(Inventory.lang == 1){
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы заходите в кабинет — тьма наседает со всех сторон. Никого нет, но вы ощущаете чье-то присутствие. Вы вглядываетесь в темноту...",SendMessageOptions.DontRequireReceiver);
        }
        //English
        if(Inventory.lang == 2){
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You enter the cabinet. Darkness grips you. Seems that nobody is in here. You gaze into the darkness.",SendMessageOptions.DontRequireReceiver);
        }
        //French
        if(Inventory.lang == 3){
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu entres dans le cabinet. L'obscurité te saisit. Il semble qu'il n'y ait personne ici. Tu regardes dans l'obscurité.",SendMessageOptions.DontRequireReceiver);
        }
        //German
        if(Inventory.lang == 4){
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie kommen ins Büro — Dunkelheit umgibt auf allen Seiten. Es gibt niemanden, aber Sie fühlen sich jemand Gegenwart. Sie blicken in die Dunkelheit...",SendMessageOptions.DontRequireReceiver);
        }
    }
    /// <summary>
    /// The woods_shot object supplies both the sound and the replacement sprite, so it needs both
    /// an AudioSource and a SpriteRenderer. wood2 is hidden so that only the new sprite shows.
    /// </summary>
    void startDeath(){
        SpriteRenderer woods1 = GameObject.Find("wood2").GetComponent<SpriteRenderer>();
        AudioSource woods_shot = GameObject.Find("woods_shot").GetComponent<AudioSource>();
        SpriteRenderer woods2 = GameObject.Find("woods_shot").GetComponent<SpriteRenderer>();
        woods_shot.Play();
        woods1.enabled = false;
        woods2.enabled = true;
        lastdeath = true;
        // The coroutine is started by its string name, so the string must match the method name
        // DeahtWoods exactly, spelling included.
        StartCoroutine("DeahtWoods");
    }
    /// <summary>
    /// Timeline: death text, 2 s pause, about 1.75 s background fade, two lines of about 7 s each,
    /// 1 s hold, then about 5.3 s final fade. The flag is set after roughly 24 s, followed by a 10
    /// s wait before the coroutine ends.
    /// </summary>
    IEnumerator DeahtWoods(){
        Image FonRen = GameObject.Find("Fon").GetComponent<Image>();
        Text text3 = GameObject.Find ("Text3").GetComponent<Text>();
        // Inventory display is switched off, and the bag, menu, well and fourth button are told to
        // hide before the death text is sent.
        Inventory.showInventory = false;
        GameObject.Find("MenuBut").BroadcastMessage("offBag",SendMessageOptions.DontRequireReceiver);
        GameObject.Find("MenuBut").BroadcastMessage("offMenu",SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("HideWell",SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("Hidebut4",SendMessageOptions.DontRequireReceiver);

        if(Inventory.lang == 1){
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы удивленно смотрите на Вудса, вашей груди струится кровь, ваши глаза закрываются.",SendMessageOptions.DontRequireReceiver);
        }

        if(Inventory.lang == 2){
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You stare at Mr.Woods surprisingly. Blood drains from your chest. Your eyes close.",SendMessageOptions.DontRequireReceiver);
        }

        if(Inventory.lang == 3){
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu dévisages M.Woods avec surprise. Du sang s'écoule de ta poitrine. Tes yeux se ferment.",SendMessageOptions.DontRequireReceiver);
        }

        if(Inventory.lang == 4){
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie schauen von Woods überrascht, Ihre Brüste fließt Blut, Ihre Augen sind geschlossen.",SendMessageOptions.DontRequireReceiver);
        }

        // The death text stays alone on screen for two seconds before the fade begins.
        yield return new WaitForSeconds (2);

        float alpha1 = 0.0f;
        // The alpha is assigned before it is incremented, so the 35 passes set 0, 0.03, … 1.02,
        // ending just above 1. Each pass waits 0.05 s, about 1.75 s in all.
        for(float i = 0; i < 35f ; i++){
            FonRen.color = new Color(1,1,1, alpha1);
            alpha1+=0.03f;
            yield return new WaitForSeconds (0.05f);
        }
        // HideControls is sent only once Fon has reached full alpha.
        GameObject.Find("ContrlPanel").BroadcastMessage("HideControls",SendMessageOptions.DontRequireReceiver);

        if(Inventory.lang == 1){
            text3.text = "Вы чувствуете, что вас тащат куда-то и с силой забрасывают наверх.";
            text3.enabled = true;
            // Alpha starts at 1 and drops by 0.015 every 0.1 s until i falls to -0.05 or below.
            // That takes about 70 steps or 7 s, and the last value set is slightly below zero.
            // Text3 is enabled only inside a language branch, so for a code outside 1–4 it is
            // never enabled here, but the shared final fade still runs.
            for (float i = 1; i >-0.05f; i-=0.015f){
                yield return new WaitForSeconds (0.1f);
                text3.color = new Color(1,1,1, i);
            }
            // Alpha is restored to 1 before the text is swapped; without this the next line would
            // start at the near-zero alpha left by the loop.
            text3.color = new Color(1,1,1, 1);
            text3.text = "Резкая вонь не дает потерять сознание, но сил открыть глаза у вас нет.";
            for (float i = 1; i > -0.05f; i-=0.015f){
                yield return new WaitForSeconds (0.1f);
                text3.color = new Color(1,1,1, i);
            }
            text3.color = new Color(1,1,1, 1);
            // This third line is not faded here; the shared loop after the language branches fades
            // it.
            text3.text = "Звук топора, вздымающегося над вами, прозвучал как приговор. Резкая боль и пустота...";
        }

        if(Inventory.lang == 2){
            text3.text = "You feel someone drag you through the floor. He lift you up and threw you somewhere.";
            text3.enabled = true;
            for (float i = 1; i >-0.05f; i-=0.015f){
                yield return new WaitForSeconds (0.1f);
                text3.color = new Color(1,1,1, i);
            }
            text3.color = new Color(1,1,1, 1);
            text3.text = "Your body is numb. You struggle to stay conscious.";
            for (float i = 1; i > -0.05f; i-=0.015f){
                yield return new WaitForSeconds (0.1f);
                text3.color = new Color(1,1,1, i);
            }
            text3.color = new Color(1,1,1, 1);
            text3.text = "The sound of an axe blade being dragged wakes you up. You hear a swing. Sharp pain... Then, silence...";
        }

        if(Inventory.lang == 3){
            text3.text = "Tu sens quelqu'un te traîner sur le plancher. Il te soulève et te jette quelque part.";
            text3.enabled = true;
            for (float i = 1; i >-0.05f; i-=0.015f){
                yield return new WaitForSeconds (0.1f);
                text3.color = new Color(1,1,1, i);
            }
            text3.color = new Color(1,1,1, 1);
            text3.text = "Ton corps est tout endolori, tu essayes de rester conscient.";
            for (float i = 1; i > -0.05f; i-=0.015f){
                yield return new WaitForSeconds (0.1f);
                text3.color = new Color(1,1,1, i);
            }
            text3.color = new Color(1,1,1, 1);
            text3.text = "Le son d'une hache, traînée sur le sol, te réveilles. Tu entends une balançoire. Une douleur aigüe... et le silence...";
        }

        if(Inventory.lang == 4){
            text3.text = "Haben Sie das Gefühl, dass jemand zieht man irgendwo und wirft mit Kraft nach oben.";
            text3.enabled = true;
            for (float i = 1; i >-0.05f; i-=0.015f){
                yield return new WaitForSeconds (0.1f);
                text3.color = new Color(1,1,1, i);
            }
            text3.color = new Color(1,1,1, 1);
            text3.text = "Der scharfe Geruch nicht verliert Sie das Bewusstsein, aber öffnen Sie Ihre Augen gibt es keine Kräfte.";
            for (float i = 1; i > -0.05f; i-=0.015f){
                yield return new WaitForSeconds (0.1f);
                text3.color = new Color(1,1,1, i);
            }
            text3.color = new Color(1,1,1, 1);
            text3.text = "Der Klang der Axt über Sie türmen, klang wie ein Todesurteil. Sharp Schmerz und Leere...";
        }

        yield return new WaitForSeconds (1);
        // After a one-second hold, the last line fades with a 0.02 step, about 53 steps or 5.3 s.
        for (float i = 1; i > -0.05f; i-=0.02f){
            yield return new WaitForSeconds (0.1f);
            text3.color = new Color(1,1,1, i);
        }

        // Set only after the whole sequence has played, roughly 24 s after the coroutine started.
        deadScane2.dead = true;

        // The coroutine waits ten more seconds after setting the flag and then ends with no
        // further action.
        yield return new WaitForSeconds (10);
    }
}
