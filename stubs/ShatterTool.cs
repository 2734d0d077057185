// Stand-in for the mesh-shattering library's ShatterTool component (not its code): there are no
// meshes to cut, so the object is replaced by two clones of itself, its pieces.
using UnityEngine;

public class ShatterTool : MonoBehaviour
{
	public void Shatter (Vector3 point)
	{
		for (int i = 0; i < 2; i++) {
			Instantiate (gameObject, transform.position, transform.rotation);
		}
		Destroy (gameObject);
	}
}
