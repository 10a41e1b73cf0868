/*
 * Activate spawns the activate prefab, pushes the rigidbody along the direction vector, plays
 * audio and starts Yielder. Five seconds later Yielder spawns selfDestruct and destroys this
 * object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Door : MonoBehaviour {

	public int doorForce = 9000000;

	public GameObject activate;
	public GameObject selfDestruct;

	public int xDirection = -1;
	public int yDirection = 1;
	public int zDirection = 1;

	public virtual void Activate() 
	{
		Instantiate(activate, transform.position, transform.rotation);
		// Uses twice doorForce, so with defaults the force is (-1,1,1) times 18000000.
		rigidbody.AddForce(new Vector3(xDirection, yDirection, zDirection) * doorForce * 2);
		audio.Play();
		StartCoroutine(Yielder());
	}

	public virtual void Explode() 
	{
		Instantiate(selfDestruct, transform.position, transform.rotation);
		Destroy(gameObject);
	}

	public virtual IEnumerator Yielder()
	{
		yield return new WaitForSeconds(5);
		Explode();
	}

	// Use this for initialization
	public virtual void Main () {
	
	}
}
