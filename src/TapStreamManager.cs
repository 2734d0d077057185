/*
 * Keeps this object across scene loads and creates a Tapstream instance at start, unless the
 * UserPrefs build flag is set.
 */
using UnityEngine;

public class TapStreamManager : MonoBehaviour
{
	void Awake ()
	{		
		DontDestroyOnLoad (this);
	}


	void Start ()
	{
		if (UserPrefs.isAmazonBuild == false) {
			Tapstream.Config config = new Tapstream.Config ();
			Tapstream.Create ("example-account", "YOUR_TAPSTREAM_SECRET", config);

		}
	}


	void Update ()
	{

	}
}
