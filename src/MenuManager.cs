using UnityEngine;

public class MenuManager : SingeltonBase<MenuManager>
{
	// In the order the player moves through them; only the current one is active.
	public GameObject[] menus;

	int currentMenu;


	public void StartMenu ()
	{
		ShowMenu (0);
	}


	public void SwitchNextMenu ()
	{
		ShowMenu (System.Math.Min (currentMenu + 1, menus.Length - 1));
	}


	public void SwitchPreviousMenu ()
	{
		ShowMenu (System.Math.Max (currentMenu - 1, 0));
	}


	void ShowMenu (int index)
	{
		currentMenu = index;
		for (int i = 0; i < menus.Length; i++) {
			menus [i].SetActive (i == currentMenu);
		}
	}
}
