/*
 * Switches the attached light to match ticking each time Ticking is called.
 */
using UnityEngine;

public class HelperLight : MonoBehaviour {

public bool ticking;
public bool Light;
	
	public void Ticking () {
		if (ticking == true)
			light.enabled = true;
		else if (ticking == false)
			light.enabled = false;
		
	}
}
