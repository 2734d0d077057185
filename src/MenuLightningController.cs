using UnityEngine;

public class MenuLightningController : MonoBehaviour
{
	DayNightController dayNightManager;
	GameObject lightning;


	void Start ()
	{
		// An object tagged DayNightManager with a DayNightController must exist at Start, or this
		// throws.
		dayNightManager = GameObject.FindWithTag ("DayNightManager").GetComponent<DayNightController> ();
		lightning = transform.GetChild (0).gameObject;
	}


	void Update ()
	{
		// Changes active state only when it differs. It switches its child, the lightning, since
		// Update runs only while this object is active.
		if (dayNightManager.currentPhase != DayNightController.LevelPhase.Night) {
			if (lightning.activeSelf) {
				lightning.SetActive (false);
			}
		} else if (!lightning.activeSelf) {
			lightning.SetActive (true);
		}
	}
}
