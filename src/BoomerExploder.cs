/*
 * Arms a timed blast when the ship enters this trigger. The light starts blinking, and two seconds
 * later Boom adds 50 to the level score, spawns the explosion prefab and destroys the parent
 * object. The ship explodes only if it is still inside when Boom runs. inTrigger is the state that
 * the trigger callbacks and Boom share, so a ship that leaves during the countdown survives, but
 * the blast still goes off.
 */
using UnityEngine;
using System.Collections;

public class BoomerExploder : MonoBehaviour 
{
	public GameObject explosion;
	
	public Boomer boomerScript;
	public BoomerLight lightScript;
	
	public float timer = 0.2f;
	
	public bool inTrigger;
	
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;

	void Start()
	{
		// The Boomer component sits on the parent object, and the blinking light sits on a child.
		// Boom destroys that whole parent.
		boomerScript = (Boomer)transform.parent.GetComponent("Boomer");
		lightScript = (BoomerLight)GetComponentInChildren(typeof(BoomerLight));
		
		if(GameObject.Find("Lander3 NEW"))shipScript = (PlayerControllerClassic)GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerClassic));
		if(GameObject.Find("Lander3 NEW Cargo"))shipScript2 = (PlayerControllerCargo)GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerCargo));
	}
	
	public void OnTriggerEnter(Collider tick)
	{
		if(tick.gameObject.tag == "Player" || tick.gameObject.tag == "ShipLoaded")
		{
			inTrigger = true;
			StartCoroutine(Tick());
		}
	}
	
	public void OnTriggerExit(Collider tick)
	{
		if(tick.gameObject.tag == "Player" || tick.gameObject.tag == "ShipLoaded")
		{
			inTrigger = false;
		}
	}
	
	public IEnumerator Tick() 
	{
		lightScript.ticking = true;
		// The countdown keeps running after the ship leaves; only inTrigger decides the ship's
		// fate.
		yield return new WaitForSeconds(2);
		Boom();
	}
	
	public void Boom()
	{
		if(GameObject.Find("Lander3 NEW"))
		{
			shipScript.GUI.levelScore = shipScript.GUI.levelScore + 50;
			// Example: a levelScore of 120 becomes 170, and the label reads score - 170.
			shipScript.GUI.scoreText.text = "score - " + shipScript.GUI.levelScore;
		}
		
		if(GameObject.Find("Lander3 NEW Cargo"))
		{
			shipScript2.GUI.levelScore = shipScript2.GUI.levelScore + 50;
			shipScript2.GUI.scoreText.text = "score - " + shipScript2.GUI.levelScore;
		}
		
		if(inTrigger)
		{
			if(GameObject.Find("Lander3 NEW"))
			{
				shipScript.Explode();
				shipScript.detected = false;
			}
			
			if(GameObject.Find("Lander3 NEW Cargo"))
			{
				shipScript2.Explode();
				shipScript2.detected = false;
			}
		}
		
		Instantiate(explosion, transform.position, transform.rotation);
		Destroy(transform.parent.gameObject);
	}
}
