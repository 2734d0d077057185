using UnityEngine;

public class MenuLightningController : MonoBehaviour
{
	DayNightController dayNightManager;


	public MenuLightningController ()
	{
	}


	void Start ()
	{
		// An object tagged DayNightManager with a DayNightController must exist at Start, or this
		// throws.
		dayNightManager = GameObject.FindWithTag ("DayNightManager").GetComponent<DayNightController> ();
	}


	void Update ()
	{
		// Changes active state only when it differs. Update runs only while this object is active.
		if (dayNightManager.currentPhase != DayNightController.LevelPhase.Night) {
			if (gameObject.activeSelf) {
				this.gameObject.SetActive (false);
			}
		} else if (!gameObject.activeSelf) {
			this.gameObject.SetActive (true);
		}
	}
}
