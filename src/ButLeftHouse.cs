/*
 * On each scene start, plays a sound only on the first visit in the process, adjusts the camera
 * and the menu and bag buttons on narrow screens, and posts scene text that depends on earlier
 * actions. The text reads the static flags ListHit.dellist, HookHit.hookInventory,
 * Inventory.combinv and Inventory.keyinv, which keep their values across scene loads because they
 * are static. It ends by sending a localized back button paired with "Scane8" through "showBut4"
 * on ContrlPanel.
 */
using UnityEngine;

public class ButLeftHouse : MonoBehaviour {

    /// <summary>
    /// Counts how often Start has run in this process; being static, it survives scene reloads, and
    /// this code never writes it to PlayerPrefs.
    /// </summary>
    public static int firstLook = 0;

    // Use this for initialization
    void Start () {

        firstLook++;

        // Only the first visit plays FirstLook: on the second visit the counter is 2 and the sound
        // is skipped for the rest of the run.
        if (firstLook == 1)
        {
            GameObject.Find("FirstLook").GetComponent<AudioSource>().Play();
        }

        // Below a 1.4 width-to-height ratio, such as 4:3, the orthographic size is set to 6.5 and
        // both corner buttons get their lower anchor moved to 0.885 of the height.
        if ((float)Screen.width / Screen.height < 1.4f)
        {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;

            RectTransform menuBut = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            menuBut.anchorMin = new Vector2(0.0f, 0.885f);

            RectTransform bagBut = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bagBut.anchorMin = new Vector2(0.9f, 0.885f);
        }

        // Slot 0 is the label and slot 1 the identifier; a lang outside 1 to 4 leaves the label
        // null and sends no text.
        object[] but4 = new object[2];
        if (Inventory.lang == 1)
        {
            but4[0] = "Вернуться";
            // Three states, checked in order: note taken and none of hook, combination or key held
            // gives the first text; note taken and any of those held gives the second; note not
            // taken falls to the full description, even if items are held. Example: dellist true
            // and keyinv true gives the second text.
            if (ListHit.dellist && !HookHit.hookInventory && !Inventory.combinv && !Inventory.keyinv) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Записка белым пятном лежит в траве, еще немного и этот лес впитает ее как воду в свои необьятные земли, крюк все еще торчит из тела.", SendMessageOptions.DontRequireReceiver);
            }
            else if (ListHit.dellist && (HookHit.hookInventory || Inventory.combinv || Inventory.keyinv)) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Тело источает ужасный запах, вас начинает тошнить. Вам кажется, что шорох в кустах становится громче. Вы стараетесь совладать со страхом и сохранять спокойствие.", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Обойдя дом слева, вы видите раздирающую душу картину: человеческий торс, изуродованный и грязный, привязан к стволу дерева. В него вонзен мясницкий крюк с листом бумаги. Вы слышите странные шорохи в кустах, дальше только бесконечный лес.", SendMessageOptions.DontRequireReceiver);
            }
        }
        // The English, French and German blocks repeat the same three-state test as the Russian
        // one, so a change to the conditions has to be made in all four.
        if (Inventory.lang == 2)
        {
            but4[0] = "Go back";
            if (ListHit.dellist && !HookHit.hookInventory && !Inventory.combinv && !Inventory.keyinv) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The note slips and falls to the grass. Better leave it here, you guess.", SendMessageOptions.DontRequireReceiver);
            }
            else if (ListHit.dellist && (HookHit.hookInventory || Inventory.combinv || Inventory.keyinv)) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The body smells rotten, you can't stand it anymore. You've got to move on.", SendMessageOptions.DontRequireReceiver);
            }
            else {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The left path leads you to a mutilated dead body attached to a tree. A meat hook sticks from it. You see a note on the body. You're shaking. Behind the tree you see an endless woods.", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 3)
        {
            but4[0] = "Retourner en arrière";
            if (ListHit.dellist && !HookHit.hookInventory && !Inventory.combinv && !Inventory.keyinv) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une note a glissé et est tombée dans l'herbe, il vaut mieux la laisser ici je suppose.", SendMessageOptions.DontRequireReceiver);
            }
            else if (ListHit.dellist && (HookHit.hookInventory || Inventory.combinv || Inventory.keyinv)) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Le corps sent la pourriture, tu ne peux pas rester plus longtemps ici, tu dois avancer.", SendMessageOptions.DontRequireReceiver);
            }
            else {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Le chemin de gauche t'amène à un corps mutilé attaché à un arbre. Un crochet le retient, tu vois une note sur le corps. Tu trembles. Derrière l'arbre, tu vois une forêt sans fin.", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 4)
        {
            but4[0] = "Zurückgehen";
            if (ListHit.dellist && !HookHit.hookInventory && !Inventory.combinv && !Inventory.keyinv) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Hinweis weißer Fleck liegt im Gras. Ein wenig mehr und der Wald wird es wie Wasser in seinem riesigen Land aufnehmen, Haken noch aus dem Körper kleben.", SendMessageOptions.DontRequireReceiver);
            }
            else if (ListHit.dellist && (HookHit.hookInventory || Inventory.combinv || Inventory.keyinv)) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Der Körper strahlt einen schrecklichen Geruch, Sie beginnen, krank zu fühlen. Sie würden denken, dass das Rascheln im Busch wird lauter. Sie versuchen, mit der Angst fertig zu werden und ruhig zu bleiben.", SendMessageOptions.DontRequireReceiver);
            }
            else {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Gehen um das Haus auf der linken Seite, sehen Sie ein herzzerreißendes Bild: der verstümmelt und schmutzig Körper gebunden an einen Baumstamm. Haken zum Körper steckt ein Stück Papier. Man hört seltsame Geräusche in den Büschen. Nur auf einem endlosen Wald.", SendMessageOptions.DontRequireReceiver);
            }
        }
        but4[1] = "Scane8";

        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", but4, SendMessageOptions.DontRequireReceiver);
    }
}
