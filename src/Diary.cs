/*
 * Survives scene loads. Whenever the static diaryOpen flag is set, it plays its AudioSource once
 * and clears the flag in the same frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Diary : MonoBehaviour {

    public static bool diaryOpen;

    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(this);
    }
    // Update is called once per frame
    void Update()
	{
        
		
		                 if(diaryOpen){
                        
                        AudioSource DiarySound;
                        DiarySound = GetComponent<AudioSource>();
                        DiarySound.Play();
                        diaryOpen = false;                    
                    }
	}
}
