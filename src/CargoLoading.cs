/*
 * Slides this object in a fixed direction while the ship is locked, and releases the ship when an
 * object named Lander hits it. Start looks up the ship and pad scripts by tag, and Update needs
 * the ship script found by then.
 */
using UnityEngine;

[System.Serializable]
public class CargoLoading : MonoBehaviour {

	public int xDirection = -1;
	public int yDirection;
	public int zDirection;
	public int movementSpeed = 5;


	public GameObject ship;
	public PlayerControllerCargo shipScript;
	public GameObject cargoA1;
	public CargoPad cargoA1Script;
	public Transform cargo;
	public Transform cargoCarrier;




	// Use this for initialization
	public virtual void Start () 
	{
		if(GameObject.FindWithTag("Player") != null)
			shipScript = GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerCargo)) as PlayerControllerCargo;
		if(GameObject.FindWithTag("CargoPadA1") != null)
			cargoA1Script = GameObject.FindWithTag("CargoPadA1").GetComponent(typeof(CargoPad)) as CargoPad;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Moves only while shipCanMove is false; with the defaults, (-1,0,0) times 5 gives 5 units
		// per second along local -x.
		if(!shipScript.shipCanMove)
			transform.Translate(new Vector3(xDirection, yDirection, zDirection) * movementSpeed * Time.deltaTime);
		else if(shipScript.shipCanMove)
			transform.Translate(new Vector3(0, 0, 0) * 0 * Time.deltaTime);
	}

	public virtual void OnCollisionEnter(Collision coll) 
	{
		if(coll.gameObject.name == "Lander")
		{transform.Translate(new Vector3(0, 0, 0) * 0 * Time.deltaTime);
			// Letting the ship move again also stops the sliding in Update on later frames.
			shipScript.shipCanMove = true;
			// Parenting the cargo under cargoCarrier makes it follow the carrier from here on.
			cargo.parent = cargoCarrier;
		}
	}
	
	public virtual void Main () {
	}
}
