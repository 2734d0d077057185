using UnityEngine;

public class SwitchScene : MonoBehaviour
{
	void Start ()
	{
		// Starts the menu first, then switches to the menu music.
		SingeltonBase<MenuManager>.Instance.StartMenu ();
		SingeltonBase<SoundManager>.Instance.setGameLevelSounds (GameManager.SoundState.MENUSOUND);
	}
}
