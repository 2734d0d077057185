/*
 * When it starts, shakes this object's scale along the y axis for one second.
 */
using UnityEngine;

public class PunchAnimation : MonoBehaviour
{
	void Start ()
	{
		

		iTween.ShakeScale (gameObject, iTween.Hash ("y", -5f, "time", 1));
	}

}
