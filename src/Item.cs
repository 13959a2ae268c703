/*
 * Holds one item's name, description and an icon loaded from Resources under "Item Icons/" plus
 * the name.
 */
using UnityEngine;

[System.Serializable]
public class Item {
	
	public string itemName;
	public string itemDescription;
	public Texture2D itemTexture;

	public Item()
	{
	}

	public Item (string name, string description) {
		itemName = name;
		itemDescription = description;
		itemTexture = Resources.Load<Texture2D>("Item Icons/"+ name);
	}
}
