// Replacement for 2D Toolkit (tk2d), written from the scripts' calls: a sprite with its collection,
// a text mesh and a button that sends its message when clicked.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public string[] spriteNames = { "" };

	/// <summary>An unknown name gives 0.</summary>
	public int GetSpriteIdByName(string name) => Math.Max(0, Array.IndexOf(spriteNames, name));
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
	public int spriteId;

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	/// <summary>A click while enabled sends messageName to targetObject.</summary>
	void OnMouseUp()
	{
		if (enabled && targetObject != null)
			targetObject.SendMessage(messageName);
	}
}
