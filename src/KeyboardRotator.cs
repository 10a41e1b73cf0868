/*
 * Rolls the object about its own axes while input buttons are held: Fire5 turns it along the first
 * rotation vector and Fire4 along the second, each logging a message.
 */
using UnityEngine;

[System.Serializable]
public class KeyboardRotator : MonoBehaviour {

	public int xRotation1;
	public int yRotation1;
	public int zRotation1 = -1;

	public int xRotation2;
	public int yRotation2;
	public int zRotation2 = 1;

	public int rotationSpeed = 100;


	// Use this for initialization
	public virtual void Start () 
	{

	}
	
	// Update is called once per frame
	public virtual void Update () {

		if(Input.GetButton("Fire5"))
		{
			Debug.Log("Ctrl Pressed");
			// With defaults this is 100 degrees per second toward negative local z; holding both
			// buttons cancels out.
			transform.Rotate(new Vector3  (xRotation1, yRotation1, zRotation1) * Time.deltaTime * rotationSpeed, Space.Self);
		}

		if(Input.GetButton("Fire4"))
		{
			Debug.Log("Shift Pressed");
			transform.Rotate(new Vector3  (xRotation2, yRotation2, zRotation2) * Time.deltaTime * rotationSpeed, Space.Self); 
		}
	}
	
	public virtual void Main () {
	
	}


}
