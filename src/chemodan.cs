/*
 * Runs a suitcase puzzle with two four-digit locks and a five-page reading. Clicking the closed
 * case darkens the screen and opens hotspots for each lock and for leaving. A lock hotspot shows
 * its zoomed lock, and its digit colliders half a second later; clicking the zoomed lock away from
 * its digits closes it again. Update watches the static NumberN.numNGues flags, setting Lock1Open
 * or Lock2Open with a sound once a lock's four flags are all set. When both are set, it clears the
 * close-up and shows the open case, whose click steps through the pages.
 */
using UnityEngine;
using System.Collections;

public class chemodan : MonoBehaviour {
private GameObject  LeftLock;
private GameObject  RightLock;
private GameObject  smallChem;
private GameObject  BlurOff;
private GameObject  OpenBox;
private BoxCollider LeftLockCol;
private BoxCollider RightLockCol;
private BoxCollider smallChemCol;
private BoxCollider lockRightCol;
private BoxCollider lockLeftCol;
private BoxCollider BlurOffCol;
private BoxCollider OpenBoxCol;
private SpriteRenderer LeftLockRen;
private SpriteRenderer RightLockRen;
private SpriteRenderer BlurRen;
private SpriteRenderer bigChemRen;

private SpriteRenderer OpenBoxRen;

/// <summary>
/// These flags are static, so they survive scene reloads. Lock1Open is set by the right lock's
/// digits 5–8 and Lock2Open by the left lock's digits 1–4.
/// </summary>
public static bool Lock1Open;
public static bool Lock2Open;
/// <summary>
/// Index of the page on screen: 1–5 while reading, reset to 0 by the click that closes the pages.
/// </summary>
private int scenNum;
/// <summary>
/// Per-instance guard so the both-open teardown runs only once per scene load.
/// </summary>
private bool openchembool;
private BoxCollider num1Col;
private BoxCollider num2Col;
private BoxCollider num3Col;
private BoxCollider num4Col;
private BoxCollider num5Col;
private BoxCollider num6Col;
private BoxCollider num7Col;
private BoxCollider num8Col;
private SpriteRenderer numRen4;
private SpriteRenderer numRen3;
private SpriteRenderer numRen2;
private SpriteRenderer numRen1;
private SpriteRenderer numRen8;
private SpriteRenderer numRen7;
private SpriteRenderer numRen6;
private SpriteRenderer numRen5;
/// <summary>
/// Click area on the Scenariy/2 object that advances the pages; after each click it is armed again
/// by Time3.
/// </summary>
private BoxCollider Scen2Col;

/// <summary>
/// Pages 1–5 shown when Inventory.lang is 1; the e-suffixed set below is used when it is 2.
/// </summary>
private SpriteRenderer Scen1;
private SpriteRenderer Scen2;
private SpriteRenderer Scen3;
private SpriteRenderer Scen4;
private SpriteRenderer Scen5;

private SpriteRenderer Scen1e;
private SpriteRenderer Scen2e;
private SpriteRenderer Scen3e;
private SpriteRenderer Scen4e;
private SpriteRenderer Scen5e;


	// Use this for initialization
	void Start () {
scenNum = 0;
Scen2Col = GameObject.Find("Scenariy/2").GetComponent<BoxCollider>();
Scen1 = GameObject.Find("Scenariy/1").GetComponent<SpriteRenderer>();
Scen2 = GameObject.Find("Scenariy/2").GetComponent<SpriteRenderer>();
Scen3 = GameObject.Find("Scenariy/3").GetComponent<SpriteRenderer>();
Scen4 = GameObject.Find("Scenariy/4").GetComponent<SpriteRenderer>();
Scen5 = GameObject.Find("Scenariy/5").GetComponent<SpriteRenderer>();

Scen1e = GameObject.Find("Scenariy/1e").GetComponent<SpriteRenderer>();
Scen2e = GameObject.Find("Scenariy/2e").GetComponent<SpriteRenderer>();
Scen3e = GameObject.Find("Scenariy/3e").GetComponent<SpriteRenderer>();
Scen4e = GameObject.Find("Scenariy/4e").GetComponent<SpriteRenderer>();
Scen5e = GameObject.Find("Scenariy/5e").GetComponent<SpriteRenderer>();
LeftLock = GameObject.Find("lockLeft");
RightLock = GameObject.Find("lockRight");
smallChem = GameObject.Find("close_chem");
// The object named 5 acts as the close-up's exit hotspot; its collider is armed by BlurEffect,
// TimeLeftOff and TimeRightOff.
BlurOff = GameObject.Find("5");
OpenBox = GameObject.Find ("open_chem");

LeftLockCol = LeftLock.GetComponent<BoxCollider>();
RightLockCol = RightLock.GetComponent<BoxCollider>();
smallChemCol = smallChem.GetComponent<BoxCollider>();
lockRightCol = GameObject.Find("lockRightCol").GetComponent<BoxCollider>();
lockLeftCol = GameObject.Find("lockLeftCol").GetComponent<BoxCollider>();
BlurOffCol = BlurOff.GetComponent<BoxCollider>();
OpenBoxCol = OpenBox.GetComponent<BoxCollider>();

LeftLockRen = LeftLock.GetComponent<SpriteRenderer>();
RightLockRen = RightLock.GetComponent<SpriteRenderer>();
BlurRen = GameObject.Find("dark").GetComponent<SpriteRenderer>();
bigChemRen = GetComponent<SpriteRenderer>();
OpenBoxRen = OpenBox.GetComponent<SpriteRenderer>();

// If both locks were opened on an earlier visit, the scene starts with the open case showing and
// the closed case unclickable.
if (Lock2Open && Lock1Open && !openchembool)
{
openchembool = true;
smallChemCol.enabled = false;
OpenBoxCol.enabled = true;
OpenBoxRen.enabled = true;
}

// Digits 1–4 sit under lockLeft and 5–8 under lockRight; their colliders stay off until TimeLeftOn
// or TimeRightOn turns them on.
num1Col = GameObject.Find("lockLeft/num1").GetComponent<BoxCollider>();
num2Col = GameObject.Find("lockLeft/num2").GetComponent<BoxCollider>();
num3Col = GameObject.Find("lockLeft/num3").GetComponent<BoxCollider>();
num4Col = GameObject.Find("lockLeft/num4").GetComponent<BoxCollider>();
num5Col = GameObject.Find("lockRight/num5").GetComponent<BoxCollider>();
num6Col = GameObject.Find("lockRight/num6").GetComponent<BoxCollider>();
num7Col = GameObject.Find("lockRight/num7").GetComponent<BoxCollider>();
num8Col = GameObject.Find("lockRight/num8").GetComponent<BoxCollider>();
numRen4 =  GameObject.Find("lockLeft/num4").GetComponent<SpriteRenderer>();
numRen3 =  GameObject.Find("lockLeft/num3").GetComponent<SpriteRenderer>();
numRen2 =  GameObject.Find("lockLeft/num2").GetComponent<SpriteRenderer>();
numRen1 =  GameObject.Find("lockLeft/num1").GetComponent<SpriteRenderer>();
numRen8 =  GameObject.Find("lockRight/num8").GetComponent<SpriteRenderer>();
numRen7 =  GameObject.Find("lockRight/num7").GetComponent<SpriteRenderer>();
numRen6 =  GameObject.Find("lockRight/num6").GetComponent<SpriteRenderer>();
numRen5 =  GameObject.Find("lockRight/num5").GetComponent<SpriteRenderer>();
}

/// <summary>
/// Raises the dark overlay's alpha by 0.05 after each wait, which lasts at least one frame. That
/// gives about 12 steps, ending near 0.55. The exit and lock hotspots come on only after the fade
/// ends.
/// </summary>
IEnumerator BlurEffect () {
for (float i = 0f; i < 0.6f; i += 0.05f){
yield return new WaitForSeconds (0.0005f);
BlurRen.color = new Color(1, 1, 1, i);
}
BlurOffCol.enabled = true;
lockLeftCol.enabled = true;
lockRightCol.enabled = true;
}

/// <summary>
/// The same fade as BlurEffect, but it ends by arming the page-advance click instead of the lock
/// hotspots.
/// </summary>
IEnumerator BlurEffect2 () {
for (float i = 0f; i < 0.6f; i += 0.05f){
yield return new WaitForSeconds (0.0005f);
BlurRen.color = new Color(1, 1, 1, i);
}
Scen2Col.enabled = true;
}

/// <summary>
/// Fades the overlay back down. The closed case becomes clickable again only while a lock is still
/// shut, because once both are open the open case replaces it.
/// </summary>
IEnumerator BlurEffectOff () {
for (float i = 0.6f; i > 0f; i -= 0.05f){
yield return new WaitForSeconds (0.0005f);
BlurRen.color = new Color(1, 1, 1, i);
}
if (!Lock2Open || !Lock1Open){
smallChemCol.enabled = true;
}
}

/// <summary>
/// Used after the last page; it arms the open case again so the pages can be read again.
/// </summary>
IEnumerator BlurEffectOff2 () {
for (float i = 0.6f; i > 0f; i -= 0.05f){
yield return new WaitForSeconds (0.0005f);
BlurRen.color = new Color(1, 1, 1, i);
}
OpenBoxCol.enabled = true;
}

/// <summary>
/// The 0.5 s delay keeps the zoomed lock and its digits from taking clicks until well after the
/// click that opened it.
/// </summary>
IEnumerator TimeLeftOn () {
yield return new WaitForSeconds (0.5f);
LeftLockCol.enabled = true;
num1Col.enabled = true;
num2Col.enabled = true;
num3Col.enabled = true;
num4Col.enabled = true;
}

/// <summary>
/// The exit hotspot comes back only if the right lock is also closed, which is tested through
/// its sprite being off (its digits come on only 0.5 s after it opens).
/// </summary>
IEnumerator TimeLeftOff () {
yield return new WaitForSeconds (0.1f);
lockLeftCol.enabled = true;
	if (!RightLockRen.enabled) {
BlurOffCol.enabled = true;
}
num1Col.enabled = false;
num2Col.enabled = false;
num3Col.enabled = false;
num4Col.enabled = false;
}

/// <summary>
/// Same as TimeLeftOn, for the right lock and digits 5–8.
/// </summary>
IEnumerator TimeRightOn () {
yield return new WaitForSeconds (0.5f);
RightLockCol.enabled = true;
num5Col.enabled = true;
num6Col.enabled = true;
num7Col.enabled = true;
num8Col.enabled = true;
}

/// <summary>
/// Mirror of TimeLeftOff: exit returns only when the left lock is closed.
/// </summary>
IEnumerator TimeRightOff () {
yield return new WaitForSeconds (0.1f);
lockRightCol.enabled = true;
	if (!LeftLockRen.enabled) {
BlurOffCol.enabled = true;
}
num5Col.enabled = false;
num6Col.enabled = false;
num7Col.enabled = false;
num8Col.enabled = false;
}

IEnumerator Time3 () {
yield return new WaitForSeconds (0.5f);
Scen2Col.enabled = true;
}



	// Update is called once per frame
	void Update () {
// The ray is built every frame but tested only on a click, and every hotspot runs its own
// collider's Raycast with a 100-unit range.
RaycastHit hit;
Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

// A click on either lock hotspot is kept out of this block, so that click is handled only by the
// lock block below.
if (Input.GetMouseButtonDown(0) && !lockLeftCol.Raycast(ray,out hit, 100.0f) && !lockRightCol.Raycast(ray,out hit, 100.0f)){

// Opens the close-up. Controls and inventory are hidden, the big case sprite is shown, and the
// closed-case hotspot stays off until BlurEffectOff.
if (smallChemCol.Raycast(ray,out hit, 100.0f)){
Inventory.showInventory = false;
GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
StartCoroutine("BlurEffect");
smallChemCol.enabled = false;
bigChemRen.enabled = true;
}

// Page 1 is shown here directly and scenNum is set to 1, so the first page-advance click goes to
// page 2. Time3 and BlurEffect2 both enable Scen2Col, and whichever finishes first arms it.
if (OpenBoxCol.Raycast(ray,out hit, 100.0f)){
StartCoroutine("Time3");
StartCoroutine("BlurEffect2");
OpenBoxCol.enabled = false;
if (Inventory.lang == 1){
Scen1.enabled = true;
}
if (Inventory.lang == 2){
Scen1e.enabled = true;
}
Inventory.showInventory = false;
GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
scenNum = 1;
}

// Each click plays the Scenariy sound, increments scenNum, hides the previous page and shows the
// next. Traced: clicks take 1→2→3→4→5, and the click that makes it 6 hides page 5 instead.
if (Scen2Col.Raycast(ray,out hit, 100.0f)){
Scen2Col.enabled = false;
	AudioSource music = GameObject.Find("Scenariy").GetComponent<AudioSource>();
        music.Play();
scenNum++;
if (Inventory.lang == 1){
if (scenNum == 1){
Scen1.enabled = true;
}
if (scenNum == 2){
Scen1.enabled = false;
Scen2.enabled = true;
}
if (scenNum == 3){
Scen2.enabled = false;
Scen3.enabled = true;
}
if (scenNum == 4){
Scen3.enabled = false;
Scen4.enabled = true;
}
if (scenNum == 5){
Scen4.enabled = false;
Scen5.enabled = true;
}
}
if (Inventory.lang == 2){
if (scenNum == 1){
Scen1e.enabled = true;
}
if (scenNum == 2){
Scen1e.enabled = false;
Scen2e.enabled = true;
}
if (scenNum == 3){
Scen2e.enabled = false;
Scen3e.enabled = true;
}
if (scenNum == 4){
Scen3e.enabled = false;
Scen4e.enabled = true;
}
if (scenNum == 5){
Scen4e.enabled = false;
Scen5e.enabled = true;
}
}
// While pages remain, the click is armed again. At 6 it is not, so Scen2Col stays off until the
// open case is clicked again.
if (scenNum < 6){
StartCoroutine("Time3");
}
if (scenNum == 6){
scenNum = 0;
if (Inventory.lang == 1){
Scen5.enabled = false;
}
if (Inventory.lang == 2){
Scen5e.enabled = false;
}
GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
GameObject.Find("ContrlPanel").BroadcastMessage("Showbut34", SendMessageOptions.DontRequireReceiver);
StartCoroutine("BlurEffectOff2");
}
}

// Leaving the close-up restores the controls and hides the case and both lock hotspots. The exit
// turns itself off and stays off until BlurEffect next enables it.
if (BlurOffCol.Raycast(ray,out hit, 100.0f)){
GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
GameObject.Find("ContrlPanel").BroadcastMessage("Showbut34", SendMessageOptions.DontRequireReceiver);
StartCoroutine("BlurEffectOff");
bigChemRen.enabled = false;
lockLeftCol.enabled = false;
lockRightCol.enabled = false;
BlurOffCol.enabled = false;
}

}
// Opens a zoomed lock: its hotspot goes off, its sprite shows, each digit object is sent numCount,
// and the exit is switched off while the lock is open.
if (Input.GetMouseButtonDown(0)){
if (lockLeftCol.Raycast(ray,out hit, 100.0f)){
lockLeftCol.enabled = false;
LeftLockRen.enabled = true;
StartCoroutine("TimeLeftOn");
GameObject.Find("lockLeft/num4").BroadcastMessage ("numCount", SendMessageOptions.DontRequireReceiver);
GameObject.Find("lockLeft/num3").BroadcastMessage ("numCount", SendMessageOptions.DontRequireReceiver);
GameObject.Find("lockLeft/num2").BroadcastMessage ("numCount", SendMessageOptions.DontRequireReceiver);
GameObject.Find("lockLeft/num1").BroadcastMessage ("numCount", SendMessageOptions.DontRequireReceiver);
BlurOffCol.enabled = false;
}
if (lockRightCol.Raycast(ray,out hit, 100.0f)){
lockRightCol.enabled = false;
StartCoroutine("TimeRightOn");
RightLockRen.enabled = true;
GameObject.Find("lockRight/num8").BroadcastMessage ("numCount", SendMessageOptions.DontRequireReceiver);
GameObject.Find("lockRight/num7").BroadcastMessage ("numCount", SendMessageOptions.DontRequireReceiver);
GameObject.Find("lockRight/num6").BroadcastMessage ("numCount", SendMessageOptions.DontRequireReceiver);
GameObject.Find("lockRight/num5").BroadcastMessage ("numCount", SendMessageOptions.DontRequireReceiver);
BlurOffCol.enabled = false;
}
}
	

// The left lock closes only on a click that hits its collider but none of its four digit
// colliders, so pressing a digit doesn't close it. The lock hotspot and the exit come back through
// TimeLeftOff.
if (Input.GetMouseButtonDown(0) && !num1Col.Raycast(ray,out hit, 100.0f) && !num2Col.Raycast(ray,out hit, 100.0f) && !num3Col.Raycast(ray,out hit, 100.0f) && !num4Col.Raycast(ray,out hit, 100.0f) && LeftLockCol.Raycast(ray,out hit, 100.0f)){
LeftLockCol.enabled = false;
LeftLockRen.enabled = false;
StartCoroutine("TimeLeftOff");
numRen4.enabled = false;
numRen3.enabled = false;
numRen2.enabled = false;
numRen1.enabled = false;
}

if (Input.GetMouseButtonDown(0) && !num5Col.Raycast(ray,out hit, 100.0f) && !num6Col.Raycast(ray,out hit, 100.0f) && !num7Col.Raycast(ray,out hit, 100.0f) && !num8Col.Raycast(ray,out hit, 100.0f) && RightLockCol.Raycast(ray,out hit, 100.0f)){
RightLockCol.enabled = false;
StartCoroutine("TimeRightOff");
RightLockRen.enabled = false;
numRen8.enabled = false;
numRen7.enabled = false;
numRen6.enabled = false;
numRen5.enabled = false;
}

// Resetting only num5Gues is enough to make this AND fail on the next frame, so the sound plays
// once per completed code while Lock1Open stays set.
if (Number5.num5Gues && Number6.num6Gues && Number7.num7Gues && Number8.num8Gues){
GetComponent<AudioSource>().Play ();
Number5.num5Gues = false;
Lock1Open = true;
}

// Same check for the left lock's digits 1–4, which set Lock2Open.
if (Number1.num1Gues && Number2.num2Gues && Number3.num3Gues && Number4.num4Gues){
GetComponent<AudioSource>().Play ();
Number1.num1Gues = false;
Lock2Open = true;
}

// Runs once per load when both locks are open. It restores the controls, fades the overlay out and
// switches off every digit, lock and case hotspot and sprite, leaving only the open case visible
// and clickable.
if (Lock2Open && Lock1Open && !openchembool){
openchembool = true;
GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
GameObject.Find("ContrlPanel").BroadcastMessage("Showbut34", SendMessageOptions.DontRequireReceiver);
StartCoroutine("BlurEffectOff");
numRen4.enabled = false;
numRen3.enabled = false;
numRen2.enabled = false;
numRen1.enabled = false;
numRen8.enabled = false;
numRen7.enabled = false;
numRen6.enabled = false;
numRen5.enabled = false;
num5Col.enabled = false;
num6Col.enabled = false;
num7Col.enabled = false;
num8Col.enabled = false;
num1Col.enabled = false;
num2Col.enabled = false;
num3Col.enabled = false;
num4Col.enabled = false;
RightLockRen.enabled = false;
LeftLockRen.enabled = false;
bigChemRen.enabled = false;
lockLeftCol.enabled = false;
lockRightCol.enabled = false;
BlurOffCol.enabled = false;
LeftLockCol.enabled = false;
RightLockCol.enabled = false;
smallChemCol.enabled = false;
OpenBoxRen.enabled = true;
OpenBoxCol.enabled = true;
}
}
}
