/*
 * Puts a randomly chosen tip into lbl_Tip on start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipLoader : MonoBehaviour {

	public Text lbl_Tip;

	// Use this for initialization
	void Start () {

		// Integer Range excludes the upper bound, so i stays a valid index.
		int i = Random.Range(0, Constants.TIPS.Length);

		lbl_Tip.text = Constants.TIPS[i];
	}
}
