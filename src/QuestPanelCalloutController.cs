/*
 * Makes its own CanvasGroup fully visible and able to take clicks.
 */
using UnityEngine;

public class QuestPanelCalloutController : MonoBehaviour
{
	public void showCallout ()
	{
		CanvasGroup calloutCG = GetComponent<CanvasGroup> ();
		calloutCG.alpha = 1f;
		calloutCG.interactable = true;
		calloutCG.blocksRaycasts = true;
	}
}
