using UnityEngine;

/// <summary>
/// Runs in the editor as well, so asteroids drift and spin in the Scene view.
/// </summary>
[System.Serializable]
[ExecuteInEditMode()]
public class AsteroidRoation : MonoBehaviour {


	public int rotationSpeed = 20;
	public int movementSpeed;

	public int xDirection;
	public int yDirection;
	public int zDirection;

	public int xRotation;
	public int yRotation = 1;
	public int zRotation;
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Speed is units per second; direction (1,0,0) with movementSpeed 3 moves 3 units per
		// second.
		transform.Translate(new Vector3(xDirection, yDirection, zDirection) * movementSpeed * Time .deltaTime); //--------------MOVE AN OBJECT!!---------------
		// Degrees per second; the default (0,1,0) at 20 spins about Y by 20 degrees each second.
		transform.Rotate(new Vector3(xRotation, yRotation, zRotation) * rotationSpeed * Time.deltaTime); //--------------ADD SOME ROTATION!!---------------
	}
	
	public virtual void Main () {
	}
}
