/*
 * Base for pickups: initializeParameters caches the SphereCollider and value that accessCollider
 * exposes, and subclasses override the empty showEffect.
 */
using UnityEngine;

public class Collectible:MonoBehaviour
{
	protected SphereCollider collectibleCollider;   //Collider of the actual Object
	protected int currencyValue;
	protected int rotationfactor;

    public virtual void showEffect()
    {
    }

	/// <summary>
	/// Call this first, because until then accessCollider returns null.
	/// </summary>
	public void initializeParameters(int value){
		collectibleCollider = GetComponent<SphereCollider> ();
		rotationfactor = 80;
		currencyValue = value;
	}

	public SphereCollider accessCollider{
		get{return collectibleCollider;}
	}
}
