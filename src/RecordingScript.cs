/*
 * Tracks a record button: clicks do nothing until OnReadyForRecording(true) arrives, then the
 * first click sets recording, the second sets stopped, and later clicks change nothing.
 */
using UnityEngine;

public class RecordingScript : MonoBehaviour {
		bool recording = false;
		bool stopped = false;
		bool canRecord = false;
		/// <summary>
		/// A false argument never clears canRecord once it has been set.
		/// </summary>
		public void OnReadyForRecording(bool enabled)
		{
			if (enabled == true)
			{
				canRecord = true;	
			}
		}
		void Start () {
		}
	
		public void recordingClicked()
		{
			if (recording == false) {
				if (canRecord == true) {
					recording = true;
				}	
			}
	
			else if (stopped == false ){
					stopped = true;
	
			} else {
		}
	}
}
