/*
 * Sets up the attic scene when it starts. It stops the house ambience, adjusts the camera and the
 * two corner buttons on narrow screens, and sends the control panel a description. The description
 * depends on the Inventory.lang language code and the flashlight and portal flags. It ends by
 * broadcasting showBut4 with a two-element array holding the localized button label and a scene
 * string. Every message goes to ContrlPanel and its children with DontRequireReceiver, so a
 * missing handler raises no error.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButAttic : MonoBehaviour {
    /// <summary>
    /// Reads only static state from Inventory and AtticStolbs, so their values when this component
    /// starts decide which texts are sent.
    /// </summary>
    void Start(){
        AudioSource HA = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
        // GameObject.Find returns null when no active object named HouseAmbient exists, and this
        // call would then throw before any text is sent.
        HA.Stop();

        // The cast keeps the division in floating point. A 1024x768 screen gives 1.333, below 1.4,
        // and takes this path, while 1920x1080 gives about 1.78 and skips it. Integer division
        // would give 1 for every ratio under 2, so almost every landscape screen would be resized.
        if((float)Screen.width/Screen.height < 1.4f){ //ipad resize ui
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 6.5f;
            RectTransform rt1 = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            // Only anchorMin is changed; anchorMax keeps its scene value.
            rt1.anchorMin = new Vector2 (0f, 0.885f);
            RectTransform rt2 = GameObject.Find("BagBut").GetComponent<RectTransform>();
            rt2.anchorMin = new Vector2 (0.9f, 0.885f);
        }

        // Element 0 gets the localized button label and element 1 the scene string. If
        // Inventory.lang is outside 1–4, element 0 stays null, yet showBut4 is still sent.
        object[] messageP = new object[2];

        //Russian
        if(Inventory.lang == 1){
            messageP[0] = "Спуститься";
            // The three checks are independent, not else-if. With the flashlight on and
            // AtticStolbs.WormDead true, two changeText messages are sent, with the portal text
            // second.
            if(!Inventory.flashLightOn){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы поднимаетесь по лестнице в темный чердак. Из дыры с правой стороны просачивается свет, но его не достаточно для освещения. Видимо это дыра от трупа в столовой.",SendMessageOptions.DontRequireReceiver);
            }
            if(Inventory.flashLightOn){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Помещение озаряется светом и перед вами предстает ужасающая картина – на полу лежит окровавленный труп маленькой девочки. На стенах начертаны сатанистские знаки. Вы замечаете странные готические колонны исписанные чем-то липким.",SendMessageOptions.DontRequireReceiver);
            }
            if(AtticStolbs.WormDead){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вам больше не нужно использовать фонарик для освещения комнаты, с этим прекрасно справляется таинственный портал.",SendMessageOptions.DontRequireReceiver);
            }
        }
        //English
        if(Inventory.lang == 2){
            // Same three-check pattern as the Russian block, with English label and texts.
            messageP[0] = "Go downstairs";
            if(!Inventory.flashLightOn){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You climb up. You see a hole that gives some light, but it's not enough. The headless man was lying here, you guess.",SendMessageOptions.DontRequireReceiver);
            }
            if(Inventory.flashLightOn){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","The flashlight is on. You see a horrifying picture: a body of a little girl spread on a pentagram. Satanic signs all over the place. You notice two gothic columns with signs on them.",SendMessageOptions.DontRequireReceiver);
            }
            if(AtticStolbs.WormDead){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You don't need to use the flashlight anymore, the mysterious portal is doing its job now.",SendMessageOptions.DontRequireReceiver);
            }
        }
        //French
        if(Inventory.lang == 3){
            messageP[0] = "Descendre les escaliers";
            if(!Inventory.flashLightOn){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu montes. Tu vois d'abord un trou qui te donne un peu de lumière, mais ce n'est pas suffisant. L'homme sans tête mentait je suppose.",SendMessageOptions.DontRequireReceiver);
            }
            if(Inventory.flashLightOn){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","La lampe torche est allumé. Tu vois une horrible photo : Le corps d'une petite fille étendu sur un pentagramme. Des symboles sataniques recouvrent un peu partout l'endroit. Tu remarques deux colonnes gothiques avec des symboles dessus.",SendMessageOptions.DontRequireReceiver);
            }
            if(AtticStolbs.WormDead){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu n'as plus besoin de lampe torche désormais, le portail mystérieux peut le faire maintenant.",SendMessageOptions.DontRequireReceiver);
            }
        }
        //German
        if(Inventory.lang == 4){
            messageP[0] = "Absteigen";
            if(!Inventory.flashLightOn){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie klettern die Treppe in den dunklen Dachboden. Aus dem Loch auf der rechten Seite der Lichtlecks, aber es ist nicht genug zu beleuchten. Es sieht aus, als wäre es ein Loch im Speisesaal von der Leiche ist.",SendMessageOptions.DontRequireReceiver);
            }
            if(Inventory.flashLightOn){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Das Licht beleuchtet den Raum, und Sie sehen das schreckliche Bild — bloodied Leiche eines kleinen Mädchens auf dem Boden. Satan Zeichen auf die Wände gemalt. Seltsam gotische Säulen kritzelte etwas klebrig.",SendMessageOptions.DontRequireReceiver);
            }
            if(AtticStolbs.WormDead){
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie müssen nicht mehr eine Taschenlampe verwenden, um den Raum zu beleuchten. Mysteriösen Portal unterstreicht gut.",SendMessageOptions.DontRequireReceiver);
            }
        }

        messageP[1] = "Scane13";
        // The array travels as a single object argument, so the handler receives label and scene
        // string together.
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4",messageP,SendMessageOptions.DontRequireReceiver);
    }
}
