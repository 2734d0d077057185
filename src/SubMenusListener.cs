using UnityEngine;

public class SubMenusListener
{
	public void myOnClick (GameObject subMenu)
	{
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		SingeltonBase<SubMenuManager>.Instance.EnableBackground ();
		subMenu.SetActive (true);
	}
}
