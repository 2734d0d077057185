using UnityEngine;

public class HintBtnScript : MonoBehaviour
{
	CanvasGroup btnCG;


	void Start ()
	{
		// Needs a CanvasGroup on this object, or HidePanel and ShowPanel throw.
		btnCG = gameObject.GetComponent<CanvasGroup> ();

		StartAnimating ();
	}


	void StartAnimating ()
	{
		// Reschedules itself every 5 seconds, so each 2-second punch ends before the next. Hiding
		// changes only the CanvasGroup, so the pulsing keeps going.
		Invoke ("StartAnimating", 5.0f);
		iTween.PunchScale (gameObject, new Vector3 (1.3f, 1.3f, 1.3f), 2f);
	}


	public void HidePanel ()
	{
		btnCG.alpha = 0f;
		btnCG.interactable = false; //to disable any ui stuffs on top of it
		btnCG.blocksRaycasts = false; //to disable any collider stuffs on top of it
	}


	public void ShowPanel ()
	{			
		btnCG.alpha = 1f;
		btnCG.interactable = true;
		btnCG.blocksRaycasts = true;

	}
		
}
