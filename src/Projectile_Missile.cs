/*
 * Homing missile: flies forward while turning toward myTarget every frame, exploding once it has
 * covered myRange, when the target is gone, or on hitting a ship or gun turret.
 */
using UnityEngine;

[System.Serializable]
public class Projectile_Missile : MonoBehaviour
{
	public GameObject myExplossion;
	public Transform myTarget;
	public float myRange;
	public float mySpeed;
	public float myDamageAmount;
	private float myDist;
	
	public Projectile_Missile()
	{
		myRange = 10;
		mySpeed = 10;
		myDamageAmount = 25;
	}


	
	public virtual void Start()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		transform.Translate(Vector3.forward * Time.deltaTime * mySpeed);
		myDist += Time.deltaTime * mySpeed;
		
		if (myDist >= myRange)
		{
			Explode();
			// Returning stops the target check below from calling Explode a second time in the
			// same frame.
			return;
		}
		
		if (myTarget)
		{
			transform.LookAt(myTarget);
		}
		else
		{
			// A destroyed or unassigned target tests false, so the missile detonates.
			Explode();
		}
	}
	 

	public virtual void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Player" || other.gameObject.tag == "ShipLoaded" || other.gameObject.tag == "GunTurret")
		{
			Explode();
		}
	}



	

	public virtual void Explode()
	{
		Instantiate(myExplossion, transform.position, Quaternion.identity);
		Destroy(gameObject);
	}
}
