using UnityEngine;

public class Resume : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void resumeGame() {
	    // Scale 1 restores normal game speed.
	    Time.timeScale = 1f;
	}
}
