/*
 * Moves a shell backwards along its local Z axis each physics step, removes it silently after
 * myRange units, and explodes it on any collision.
 */
using UnityEngine;

[System.Serializable]
public class Projectile_Cannon : MonoBehaviour
{
	public float mySpeed;
	public float myRange;
	
	public GameObject myExplossion;
	
	private float myDist;
	
	public Projectile_Cannon()
	{
		mySpeed = 10;
		myRange = 10;
	}
	
	public virtual void FixedUpdate ()
	{
		transform.Translate(-Vector3.forward * Time.deltaTime * mySpeed);
		// With the defaults of 10 and 10, the shell lasts about one second.
		myDist += Time.deltaTime * mySpeed;
		
		if (myDist >= myRange)
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void OnCollisionEnter(Collision other)
	{
		Explode();
	}



	 

	public virtual void Explode()
	{
		Instantiate(myExplossion, transform.position, Quaternion.identity);
		Destroy(gameObject);
	}
}
