/*
 * Sets up the well glade screen when it starts. On narrower screens it zooms the camera out and
 * moves two corner buttons. It then sends the description text and two choice buttons to the
 * ContrlPanel object and its children; each button is a label in the current language plus a
 * target string.
 */
using UnityEngine;

public class ButWell : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // The cast to float avoids integer division. A 4:3 screen gives 1.33 and takes this
        // branch; 16:9 gives 1.78 and keeps the scene defaults.
        if ((float)Screen.width / Screen.height < 1.4f)
        {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;

            RectTransform menu = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            menu.anchorMin = new Vector2(0f, 0.885f);

            RectTransform bag = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bag.anchorMin = new Vector2(0.9f, 0.885f);
        }

        // Each array is one payload for showBut3 or showBut4: element 0 is the label and element 1
        // is the string set below. A lang outside 1 to 4 leaves the label null.
        object[] button1 = new object[2];
        object[] button2 = new object[2];

        if (Inventory.lang == 1) {
            button1[0] = "Заглянуть в колодец";
            button2[0] = "К развилке";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Перед вами заросшая лесная поляна, в центре которой вы различаете небольшой колодец. Интересно, кто им пользуется?", SendMessageOptions.DontRequireReceiver);   }
        if (Inventory.lang == 2) {
            button1[0] = "Look into the well";           
            button2[0] = "Back to glade";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Your see an overgrown glade. You notice an old well in the middle of it. Who might use it?", SendMessageOptions.DontRequireReceiver);  }
        if (Inventory.lang == 3) {
            button1[0] = "Regarder dans le puits";
            button2[0] = "Revenir dans la forêt";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Ton regard rencontre une clairière. Tu discernes un vieux puits au milieu. Qui pourrait bien l'utiliser?", SendMessageOptions.DontRequireReceiver);  }
        if (Inventory.lang == 4) {
            button1[0] = "Nachgucken";
            button2[0] = "Zurück auf die Gabel";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Bevor Sie ist überwuchert Waldlichtung. Sie sehen in der Mitte eine kleiner Brunnenanlage. Interessanterweise, wer nutzt es?", SendMessageOptions.DontRequireReceiver);  }

        button1[1] = "Scane6";
        button2[1] = "Scane1";

        // DontRequireReceiver stops the broadcast from logging an error when no component handles
        // the message.
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", button1, SendMessageOptions.DontRequireReceiver);  
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", button2, SendMessageOptions.DontRequireReceiver); 
    }
}
