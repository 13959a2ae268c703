/*
 * Keeps a theme sound object alive across scenes and starts or stops it by build index. It plays
 * in scenes 1 to 11 and 23, stops in scenes above 11 other than 23, and is left as it is in scene
 * 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Theamsound : MonoBehaviour {

    /// <summary>
    /// True while the sound plays, which keeps Update from restarting the clip every frame.
    /// </summary>
    bool vklSound2;
    // Use this for initialization
    void Start () {

        DontDestroyOnLoad(this);

    }

    // Update is called once per frame
    void Update()
    {

        if ((SceneManager.GetActiveScene().buildIndex < 12 && SceneManager.GetActiveScene().buildIndex != 0) || SceneManager.GetActiveScene().buildIndex == 23)
        {

            if (vklSound2 == false)
            {
                AudioSource sound = GetComponent<AudioSource>();
                sound.Play();
                vklSound2 = true;

            }
        }

        if (SceneManager.GetActiveScene().buildIndex != 23)
        {
            if (SceneManager.GetActiveScene().buildIndex != 1)
            {
                if (SceneManager.GetActiveScene().buildIndex > 11)
                {
                    if (vklSound2 == true)
                    {
                        AudioSource sound = GetComponent<AudioSource>();
                        sound.Stop();
                        vklSound2 = false;
                    }
                }
            }

        }


        }
    }
