/*
 * One lock digit: clicks on this object's collider cycle num through 0 to 9. numCount then shows
 * the digit on lockLeft/num4 and sets the static num4Gues to true only while num equals the
 * compared value.
 */
using UnityEngine;

public class Number4 : MonoBehaviour
{
    public static bool num4Gues = false;
    private int num = 0;
    private BoxCollider numCol;
    private SpriteRenderer numRen;
    // Use this for initialization
    void Start()
    {
        numCol = GetComponent<BoxCollider>();
        numRen = GameObject.Find("lockLeft/num4").GetComponent<SpriteRenderer>();
    }
    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (numCol.Raycast(ray, out hit, 100))
            {
                num++;
                if (num == 10) { num = 0; }
                numCount();

            }
        }
    }
    void numCount()
    {
        if (num == 5)
        {
            num4Gues = true;
        }
        else
        {
            num4Gues = false;
        }
        numRen.enabled = true;


        // Only the pass where i equals num loads a sprite, from the Resources path num/num
        // followed by the digit.
        for (int i = 0; i < 10; i++)
        {
            if (num == i)
            {
                numRen.sprite = Resources.Load<Sprite>("num/num" + i);
            }
        }
    }
}
