/*
 * Runs a flashlight battery: the E key toggles the light, the charge drains while the light is on
 * and recharges while it is off, and a GUI text shows the charge as a whole percent.
 */
using System;
using UnityEngine;


[System.Serializable]
public class FlashlightSystem : MonoBehaviour {

	public bool Light;
	public bool lightOff = true;
	public float battery = 100;
	public float batteryDrainSpeed = 1;
	public bool haveBattery = true;
	public GUIText batteryPercentage;
	public GUISkin myGUI;
	public bool batteryFull = true;
	public float batteryChargeSpeed = 0.2f;

	public virtual void OnGUI() { GUI.skin = myGUI; }

	// Update is called once per frame... again.
	public virtual void Update() 
	{ //-------Draining & Refilling Battery-------
		if(Input.GetKeyUp("e") && lightOff == true && haveBattery == true)
		{
			light.enabled = true;
			lightOff = false;
			
		}else if(Input.GetKeyUp("e") && lightOff == false)
		{
			light.enabled = false;
			lightOff = true;
		}

		// A negative charge is clamped to 0, and the zero check below then forces the light off
		// until the charge rises above 0 again.
		if(battery < 0)
		{
			battery = 0;
			haveBattery = false;
		}else if(battery > 0)
		{
			haveBattery = true;
		}

		if(battery == 0)
		{
			light.enabled = false;
			lightOff = true;
			haveBattery = false;
		}

		batteryPercentage.text = battery.ToString("F0") + " %";

		if(haveBattery == true && lightOff == false)
		{
			// Drain scales with frame time, so at the default 1 per second a full battery gives
			// about 100 seconds of light.
			battery = battery - batteryDrainSpeed * Time.deltaTime;
		}


		if(lightOff == true && batteryFull == false)
		{
			// At the default 0.2 per second an empty battery needs about 500 seconds to refill.
			battery = battery + batteryChargeSpeed  * Time.deltaTime;
		}

		// Caps the charge at 100 and sets batteryFull, which stops recharging until the charge
		// drops below 100.
		if(battery > 100)
		{
			batteryFull = true;
			battery = 100;
		}else if(battery < 100)
		{
			batteryFull = false;
		}


	}
    public virtual void Main() { }
}
