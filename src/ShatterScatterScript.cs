/*
 * Makes a breakable object add score and shatter at the contact point when it hits the player,
 * floor or wall. startScatter pushes it with a random force that mostly points upward, clears that
 * force 0.1 s later, then destroys the object 5 s after that; it needs Start to have cached the
 * ConstantForce first.
 */
using UnityEngine;

public class ShatterScatterScript : MonoBehaviour {

	private ConstantForce cf;
	private float requiredForce = 0.01f;

	// Use this for initialization
	void Start () {
		cf = GetComponent<ConstantForce>();
	}

	public void OnCollisionEnter(Collision collision) {

		if (collision.gameObject.CompareTag("Player") || collision.gameObject.CompareTag("Floor") || collision.gameObject.CompareTag("Wall")) {
			if (collision.relativeVelocity.magnitude >= requiredForce) {
				foreach (ContactPoint contact in collision.contacts) {
					// Only the first matching contact scores and shatters, so one collision counts
					// once.
					if (contact.otherCollider == collision.collider)
					{
						ScoreManager.AddScore(gameObject);
						GetComponent<ShatterTool>().Shatter(contact.point);
						break;
					}
				}
			}
		}
	}

	public void startScatter() {
		float xrand = Random.Range(-0.5f, 0.5f);
		float yrand = Random.Range(0f, 0.5f);
		float zrand = Random.Range(-0.5f, 0.5f);
		cf.force = new Vector3(xrand, yrand, zrand);
		Invoke("stopScatter", 0.1f);
	}

	void stopScatter() {
		cf.force = Vector3.zero;
		Invoke("removePieces", 5f);
	}

	void removePieces() {
		Destroy(gameObject);
	}

}
