/*
 * On start, slides this object from a y of 100 back to its placed position over one second, in
 * either game state.
 */
using UnityEngine;

public class AnimationBottom : MonoBehaviour
{
	void Start ()
	{
		
		if (GameManager.Instance.GetCurrentGameState () == GameManager.GameState.LEVELSELECTIONMENU) {
			iTween.MoveFrom (gameObject, iTween.Hash ("y", 100f, "time", 1f));
		} else {

			iTween.MoveFrom (gameObject, iTween.Hash ("y", 100f, "time", 1f));
		}
	}

}
