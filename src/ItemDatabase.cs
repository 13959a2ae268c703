/*
 * Builds the game's fixed catalogue of items when the scene starts, each with a name and a
 * description, in the order they are added below.
 */
using UnityEngine;
using System.Collections.Generic;


public class ItemDatabase : MonoBehaviour {

	public List<Item> items = new List<Item>();

	/// <summary>
	/// Runs once when the component starts; items set in the Inspector stay ahead of these, since
	/// the list is only appended to.
	/// </summary>
	void Start () {

		// Each name also picks the icon file, so it must match a texture under Resources/Item
		// Icons exactly or the icon is null.
		items.Add (new Item ("Crest", 
			"The amulet"));
		items.Add (new Item ("Doll", 
			"The doll"));
		items.Add (new Item ("Hang", 
			"The hang"));
		items.Add (new Item ("Hook", 
			"The hook"));
		items.Add (new Item ("Rope+Hook",
			"The Rope+Hook"));
	    items.Add (new Item ("Key",
			"The Key"));
		items.Add (new Item ("Diary",
			"The Diary"));
		items.Add (new Item ("Bobina",
			"The Bobina"));
		items.Add (new Item ("Scalpel",
			"The Scalpel"));
		items.Add (new Item ("Svabr",
			"The Svabr"));
		items.Add (new Item ("KeyDinner",
			"The Dinner room key"));
		items.Add (new Item ("KeyHealth",
			"The Health room key"));
		items.Add (new Item ("FlashLight",
			"The FlashLight"));
		items.Add (new Item ("Revolver",
			"The Revolver"));
		items.Add (new Item ("Soda",
			"The Soda"));
		items.Add (new Item ("SodaWet",
			"The SodaWet"));
		items.Add (new Item ("Key203",
			"The 203 Key"));
		items.Add (new Item ("Axe",
			"The Axe"));
		items.Add (new Item ("KeyJanitor",
			"The Key Janitor"));
		items.Add (new Item ("KeyWoods",
			"The Key 205"));
		items.Add (new Item ("bobby",
			"The bobby"));
	}


}
