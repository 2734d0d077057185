/*
 * Looks a sprite up by name; an unknown name gives null.
 */
using UnityEngine;

public class ReferenceScript : MonoBehaviour
{
	public Sprite[] sprites;


	public Sprite GetSprite (string spriteName)
	{
		return System.Array.Find (sprites, sprite => sprite.name == spriteName);
	}
}
