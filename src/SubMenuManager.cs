using UnityEngine;

public class SubMenuManager : SingeltonBase<SubMenuManager>
{
	// Dims the menu behind an open sub menu.
	public CanvasGroup background;


	public void EnableBackground ()
	{
		background.alpha = 1f;
		background.interactable = true;
		background.blocksRaycasts = true;
	}
}
