using UnityEngine;

public class RainPositionController : MonoBehaviour {

	private GameObject player;
	private Vector3 rain_position;
	
	// Use this for initialization
	void Start () {
		player = GameObject.FindWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the player on x and z, keeps its own height, and sits 3 units further along
		// world z: a player at (10, 0, 5) puts the rain at (10, y, 8).
		transform.position = new Vector3 (player.transform.position.x, transform.position.y, player.transform.position.z + 3);
	}
}
