using UnityEngine;

public class ThunderRotation : MonoBehaviour {
	
	private GameObject player;
	private Vector3 thunder_position;
	private Quaternion thunder_rotation;
	private bool change;
	private Transform lightning_transform; // used for the lightning for TIME

	private bool isThunderActive = false;
	private bool isInvoking;
	
	// Use this for initialization
	void Start () {
		player = GameObject.FindWithTag("Player");
		// Flags a new pose capture every 3 s, with the first one 3 s after Start.
		InvokeRepeating ("changeRotation", 3f, 3f);
		thunder_position = transform.position;
		thunder_rotation = transform.rotation;
		lightning_transform = GameObject.FindWithTag ("LightningPos").transform;
 	}
	
	// Update is called once per frame
	void Update () {
		// Pins the object to the stored pose every frame, overriding any other movement.
		if (!change) {
			transform.position = thunder_position;
			transform.rotation = thunder_rotation;
		}
		else {
			// The captured pose is applied on the following frame, not this one.
			thunder_position = lightning_transform.position;
			thunder_rotation = lightning_transform.rotation;
			change = false;
		}
	}

	private void changeRotation() {
		change = true;
	}

	//so only playthunder is being invoked when we need it.
	public void setIsThunderActive(bool dec)
	{
		isThunderActive = dec;
		if (isThunderActive) {
			// The first thunder state change is immediate, then one every 4 s.
			InvokeRepeating("playThunderSound",0f,4f);    
			isInvoking = true;	 
		}
		else{
			CancelInvoke("playThunderSound");
			isInvoking = false;
		}
		
	}

	private void playThunderSound()
	{
		GameManager.Instance.ChangeState(GameManager.SoundState.THUNDERSOUND);
	}
}
