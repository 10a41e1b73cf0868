/*
 * Blinks the light: each FixedUpdate starts Ticking, which toggles the light every timer seconds
 * once ticking is set; any trigger entry switches it on.
 */
using UnityEngine;
using System.Collections;

public class BoomerLight : MonoBehaviour 
{
	public float timer = 1;
	
	public bool ticking;
	public bool Light;
	
	public void FixedUpdate()
	{
		StartCoroutine(Ticking());
	}
	
	public IEnumerator Ticking() 
	{
		if(ticking)
		{
			while(true)
			{
				yield return new WaitForSeconds(timer);
				light.enabled = !light.enabled;
			}
		}
	}
	
	public void OnTriggerEnter()
	{
		light.enabled = true;
	}
}
