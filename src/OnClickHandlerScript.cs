/*
 * Forwards a clicked GameObject to this component's own SubMenusListener.
 */
using UnityEngine;


public class OnClickHandlerScript : MonoBehaviour {
	
	SubMenusListener sml = new SubMenusListener();

	public void OnClick(GameObject obj) 
	{
		sml.myOnClick(obj); 
	}
}
