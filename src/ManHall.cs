/*
 * Places and moves the hall figure. Start moves it to x 14 when ButHall.manHallGone is set, and
 * the two coroutines slide it by stepping c and b. Start always resets c to 11.73 and b to -2.25,
 * replacing any inspector values, so both coroutines begin from that point.
 */
using UnityEngine;
using System.Collections;

public class ManHall : MonoBehaviour {
    public float c;
    public float b;

    void Start()
    {

        if (ButHall.manHallGone == true)
        {
            Transform manHall = GetComponent<Transform>();
            transform.position = new Vector3(14.0f, 0 - 0.45f, 0 - 0.18f);
        }
        c = 0 + 11.73f;
        b = -0 - 2.25f;
    }

    IEnumerator ManGone()
    {
        Transform manHall = GetComponent<Transform>();
        yield return new WaitForSeconds(1.7f);
        {
            AudioSource audio = GetComponent<AudioSource>();
            audio.Play();
            {
                float step = 0;
                // 40 steps of 0.05 move the figure from x 11.73 to x 13.68. c ends at 13.73
                // because the position is set before each increment.
                while (step < 40)
                {
                    yield return new WaitForSeconds(0.0004f);
                    transform.position = new Vector3(c, b, 0 - 0.18f);
                    c = c + 0.05f;
                    step = step + 1;
                }
            }
        }
    }


    IEnumerator ManGoneUpDown()
    {
        Transform manHall = GetComponent<Transform>();
        int i = -0;
        yield return new WaitForSeconds(1.7f);
        {
            AudioSource audio = GetComponent<AudioSource>();
            audio.Play();
            // In each of the five rounds the figure rises for 10 steps (0.5), pauses 0.1 s, then
            // drops for 3 steps (0.15). That is a net rise of 0.35 per round, so b ends 1.75
            // higher, at -0.5.
            while (i < 5)
            {
                {
                    float step = 0;
                    while (step < 10)
                    {
                        yield return new WaitForSeconds(0.004f);
                        transform.position = new Vector3(c, b, 0 - 0.18f);
                        b = b + 0.05f;
                        step = step + 1;
                    }
                }
                yield return new WaitForSeconds(0.1f);
                {
                    float step = 0;
                    while (step < 3)
                    {
                        yield return new WaitForSeconds(0.004f);
                        transform.position = new Vector3(c, b, 0 - 0.18f);
                        b = b - 0.05f;
                        step = step + 1;
                    }
                }
                i = i + 1;
            }
        }
    }
}
