using System;
using UnityEngine;

[System.Serializable]
public class TargetFollower : MonoBehaviour {

	public Transform target; //---------SET YOUR TARGET---------

	public virtual void Update () //---------UPDATE WILL FOLLOW TARGET FOREVER---------
	{
	
		// Faces the target each frame, then moves along local right at one unit per second.
		transform.LookAt(target);
		transform.Translate(Vector3.right * Time.deltaTime);
	}

	// Use this for initialization
	public virtual void Main () {
	}
}
