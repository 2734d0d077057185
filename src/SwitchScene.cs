/*
 * When loaded, starts the menu and switches the sound manager to its menu sounds.
 */
using UnityEngine;

public class SwitchScene : MonoBehaviour
{
	void Start ()
	{
		MenuManager.Instance.StartMenu ();
		SoundManager.Instance.setGameLevelSounds (GameManager.SoundState.MENUSOUND);
	}
}
