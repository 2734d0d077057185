using UnityEngine;
using System.Collections;
using System.IO;

public class ScreenShot : MonoBehaviour 
{
	private int count = 0;


	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown("k"))
		{
			StartCoroutine(ScreenshotEncode());
		}
	}

	IEnumerator ScreenshotEncode()
	{
		// wait for frame to finish
		yield return new WaitForEndOfFrame();
		// ReadPixels has to run after WaitForEndOfFrame so it copies the fully rendered frame.
		Texture2D texture = new Texture2D(Screen.width,Screen.height, TextureFormat.RGB24,false);
		texture.ReadPixels(new Rect(0,0,Screen.width,Screen.height),0,0);
		texture.Apply(); // bring it to life

		yield return 0;
		byte[] bytes = texture.EncodeToPNG();
		File.WriteAllBytes(Application.dataPath + "/Desktop/" + "testscreen-" + count + ".png",bytes);
		// count starts at 0 for each instance, so file numbering restarts every session.
		count ++;
	
		// destroy the texture once it has been saved
		Destroy(texture);
	}
}
