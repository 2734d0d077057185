/*
 * Opens a sub menu: it plays the click sound, dims the background, then shows the sub menu.
 */
using UnityEngine;

public class SubMenusListener
{
	public void myOnClick (GameObject subMenu)
	{
		GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		SubMenuManager.Instance.EnableBackground ();
		subMenu.SetActive (true);
	}
}
