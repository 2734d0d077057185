using UnityEngine;

public class Coin:Collectible
{
	protected GameObject coinEffect;    //prefab for VFX when coin is destroyed
	protected Transform coinTransform;  //to access child object of the coin
	protected bool isActive;
	public int coinValue;

	// Each coin sets itself up hidden; the spawn manager shows some of them.
	void Awake()
	{
		coinInitialize(coinValue, transform);
		hideCoin();
	}

	//Initialize Values and Get Prefab
	public void coinInitialize(int coinValue, Transform coinTra)
	{
		// Resources.Load returns null if the prefab is missing, which would make showEffect fail.
		coinEffect = Resources.Load("Effects/CoinEffect") as GameObject;
		// Must run before hideCoin or showCoin, which use accessCollider.
		initializeParameters(coinValue);
		coinTransform = coinTra;
		isActive = true;
	}
    
	// Create VFX object at the coin's position
	public override void showEffect()
	{
		// Uses the prefab's own rotation, not the coin's, so the effect keeps a fixed orientation.
		Instantiate(coinEffect, coinTransform.position, coinEffect.transform.rotation);
	}

	//Used to temporarily hide Coin
	//Make coin invisible and turn off its collider
	public void hideCoin()
	{
		isActive = false;
		accessCollider.enabled = false;
		// Only these two named children are hidden, so other child renderers stay visible.
		coinTransform.FindChild("pCylinder1").GetComponent<MeshRenderer>().enabled = false;
		coinTransform.FindChild("pPlane1").GetComponent<MeshRenderer>().enabled = false;
	}

	//Used to bring back coin
	//Make coin visible and turn on its collider
	public void showCoin()
	{
		isActive = true;
		accessCollider.enabled = true;
		coinTransform.FindChild("pCylinder1").GetComponent<MeshRenderer>().enabled = true;
		coinTransform.FindChild("pPlane1").GetComponent<MeshRenderer>().enabled = true;
	}
}
