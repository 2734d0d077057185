/*
 * Swings the object back and forth around its Y axis with iTween, and plays a cat sound when a
 * left click's ray hits a Player-tagged collider. Start builds two reusable argument tables and
 * launches the first leg. Each leg's oncomplete callback starts the opposite leg, with lowToHigh
 * tracking which leg just finished.
 */
using UnityEngine;
using System.Collections;

public class CatRotateScript : MonoBehaviour 
{
	private bool lowToHigh = true;
	private Vector3 lowerAngle;
	private Vector3 higherAngle;
	private float time = 3.0f;
	
	private Hashtable argsLtoH;
	private Hashtable argsHtoL;

	// Use this for initialization
	void Start () {

		// Yaw swings between 150 and 210 degrees, a 60-degree arc taking time (3 seconds) per leg
		// at linear speed.
		lowerAngle = new Vector3(0, 150, 0);
		higherAngle = new Vector3(0, 210, 0);

		argsLtoH = new Hashtable();
		argsLtoH.Add("time", time);
		argsLtoH.Add("rotation", higherAngle);
		argsLtoH.Add("easetype", iTween.EaseType.linear);
		argsLtoH.Add("oncomplete", "CatRotationComplete");
		
		argsHtoL = new Hashtable();
		argsHtoL.Add("time", time);
		argsHtoL.Add("rotation", lowerAngle);
		argsHtoL.Add("easetype", iTween.EaseType.linear);
		argsHtoL.Add("oncomplete", "CatRotationComplete");
		
		iTween.RotateTo(this.gameObject, argsLtoH);
	}

	void CatRotationComplete()
	{
		// lowToHigh starts true because Start runs the low-to-high leg first.
		if(lowToHigh)
		{
			lowToHigh = false;
			iTween.RotateTo(this.gameObject, argsHtoL);
		}
		else
		{
			lowToHigh = true;
			iTween.RotateTo(this.gameObject, argsLtoH);
		}
	}

    void Update()
    { 
        //RaycastHit.
        if (!Input.GetMouseButtonDown(0))
        {
            return;
        }

        //create ray from mouse position and check if it hits anything.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (!Physics.Raycast(ray, out hit))
        {
            return;
        }

        //if it's the cat, play sound.
        GameObject hitObject = hit.collider.gameObject;
        if (!hitObject.CompareTag("Player"))
        {
            return;
        }

        SoundManager.Instance.playCatSound(0);
    }
}
