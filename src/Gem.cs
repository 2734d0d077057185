using UnityEngine;

public class Gem:Collectible
{
	public int gemValue;

	// Starts hidden, like a coin; the spawn manager shows some of the gems.
	void Awake ()
	{
		initializeParameters (gemValue);
		setShown (false);
	}

	public void showGem ()
	{
		setShown (true);
	}

	void setShown (bool shown)
	{
		accessCollider.enabled = shown;
		GetComponent<MeshRenderer> ().enabled = shown;
	}
}
