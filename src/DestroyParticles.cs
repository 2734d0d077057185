using UnityEngine;

//Allow the attached Particle Effects to have a limited life span

public class DestroyParticles : MonoBehaviour {
	void LateUpdate () 
    {
	    if (!GetComponent<ParticleSystem>().IsAlive())
        {
            // Checked each frame after updates; removes the object once particles finish.
            Destroy(gameObject);
        }
	}
}
