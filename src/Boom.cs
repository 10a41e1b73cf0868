using UnityEngine;

[System.Serializable]
public class Boom : MonoBehaviour {

	public float radius = 5.0f;
	public float power = 10.0f;

	// Use this for initialization
	public virtual void Start () 
	{
		Vector3 explosionPos = transform.position; //-------sets a vector of explosionPos
		// Runs once on spawn, pushing everything inside the radius a single time.
		Collider[] colliders = Physics.OverlapSphere(explosionPos, radius); //-------stuff within the radius is added to the collider array
		foreach (Collider hit in colliders) { //-------everything with a rigidbody will be affected by the explosion force
			if (!hit) 
			continue;
			
			if (hit.rigidbody)
			hit.rigidbody.AddExplosionForce(power, explosionPos, radius, 3.0f);
		}
	}
	
	public virtual void Main () {
	}
}
