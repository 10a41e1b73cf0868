/*
 * Flies a player ship under Unity physics. FixedUpdate reads keyboard axes and the on-screen
 * direction flags in MenuOptions, pushes the rigidbody, switches the matching thruster emitters
 * and burns fuel while any input is held. Update handles the SGN gravity toggle, which uses up
 * sgnAmount while gravity is off, along with the drain and refuel effects that the public Boomer
 * and Helper methods switch on and off. Every fuel change is sent to the InGameGUIClassic meter,
 * and running dry starts a 5 second countdown to Explode. Timed effects (freeze, slow, capsule
 * boosts) are coroutines that wait and then restore state.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerControllerClassic : MonoBehaviour
{
	public ParticleEmitter mainThruster;
	
	public ParticleEmitter topThruster;
	
	public ParticleEmitter leftThruster;
	
	public ParticleEmitter rightThruster;
	
	public ParticleEmitter mainPushThruster;
	
	public ParticleEmitter topPushThruster;
	
	public bool gravityToggle = false;
	
	public float fuelBurnSpeed;
	
	public bool haveFuel = false;
	
	public float fuelAmount;
	
	public float sgnBurnSpeed;
	
	public bool haveSgn = false;
	
	public float sgnAmount;
	
	public int secThrusterSpeed = 3;
	
	public int mainThrusterSpeed = 10;
	
	public float slowDownTime = 0.5f;
	
	public int boostAmount = 4;
	
	public bool haveBoost = true;
	
	public GameObject[] shipExplossions;
	
	/// <summary>
	/// Relative collision speed at or above which the ship explodes. A hull capsule raises it to 5,
	/// and when that boost expires it is set to 2.6.
	/// </summary>
	public float hitMagnitude = 2;
	
	public InGameGUIClassic GUI;
	
	public MenuOptions menuOptionsScript;
	
	public GameObject menuOptions;
	
	public bool cargoLoaded = false;
	
	public bool shipCanMove = true;
	
	public bool gravity = true;
	
	public ParticleEmitter shockwaveGravity;
	
	public bool draining = false;
	
	public bool fueling = false;
	
	public bool hullIntegrityBoost = false;
	
	public bool fuelEfficiencyBoost = false;
	
	/// <summary>
	/// Snapshot of fuelBurnSpeed taken in Start. The fuel efficiency boost scales from it and
	/// restores it when the boost ends.
	/// </summary>
	public float currentBurnSpeed = 0f;
	
	public bool detected = false;
	
	public virtual IEnumerator Start()
	{
		// The scene needs objects tagged GUI and MenuOptions that carry these components.
		GUI = (InGameGUIClassic)GameObject.FindWithTag("GUI").GetComponent(typeof(InGameGUIClassic));
		menuOptionsScript = (MenuOptions)GameObject.FindWithTag("MenuOptions").GetComponent(typeof(MenuOptions));
		gravity = true;
		haveBoost = true;
		GUI.newFuelAmount = fuelAmount;
		currentBurnSpeed = fuelBurnSpeed;
		yield return new WaitForSeconds(1);
		GUI.UpdateFuelMeter(fuelAmount);
	}
	
	public virtual void Update()
	{
		if (haveSgn)
		{
			// The && checks bind before ||, so either the SGN button or an on-screen click flips
			// gravity. The click flag is cleared so that one click toggles only once.
			if ((Input.GetButtonDown("SGN") && gravity) || menuOptionsScript.gravityClicked && gravity)
			{
				menuOptionsScript.gravityClicked = false;
				TurnGravityOff();
			}
			else
			{
				if ((Input.GetButtonDown("SGN") && !gravity) || menuOptionsScript.gravityClicked && !gravity)
				{
					menuOptionsScript.gravityClicked = false;
					TurnGravityOn();
				}
			}
		}
		if (!gravity)
		{
			// For example, with sgnAmount 50 and sgnBurnSpeed 10, gravity can stay off for 5
			// seconds.
			sgnAmount -= sgnBurnSpeed * Time.deltaTime;
			if (!(sgnAmount > 0))
			{
				sgnAmount = 0;
				haveSgn = false;
			}
			GUI.UpdateAdrenalineMeter(sgnAmount);
		}
		// Runs without SGN while gravity is off, so gravity can never stay off once sgnAmount hits
		// zero; a freeze's own pause of gravity is left alone.
		if (!haveSgn && !gravity)
		{
			TurnGravityOn();
		}
		// While draining, fuel falls by 10 per second when idle. With input held it falls by 10
		// plus fuelBurnSpeed per second, on top of the burn in FixedUpdate: at fuelBurnSpeed 5
		// that is 20 per second in total.
		if (draining && Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
		{
			Debug.Log("Draining!");
			fuelAmount -= 10 * Time.deltaTime;
			if (!(fuelAmount > 0))
			{
				// Empty fuel silences the engine, stops all four thrusters and starts the 5 second
				// countdown in Yielder.
				fuelAmount = 0;
				haveFuel = false;
				audio.Stop();
				mainThruster.emit = false;
				topThruster.emit = false;
				leftThruster.emit = false;
				rightThruster.emit = false;
				StartCoroutine_Auto(Yielder());
			}
			GUI.UpdateFuelMeter(fuelAmount);
			GUI.newFuelAmount = fuelAmount;
		}
		else
		{
			if (draining)
			{
				if (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0)
				{
					Debug.Log("Draining in motion!");
					fuelAmount -= (10 + fuelBurnSpeed) * Time.deltaTime;
					if (!(fuelAmount > 0))
					{
						fuelAmount = 0;
						haveFuel = false;
						audio.Stop();
						mainThruster.emit = false;
						topThruster.emit = false;
						leftThruster.emit = false;
						rightThruster.emit = false;
						StartCoroutine_Auto(Yielder());
					}
					GUI.UpdateFuelMeter(fuelAmount);
					GUI.newFuelAmount = fuelAmount;
				}
			}
		}
		if (fueling)
		{
			Debug.Log("Fueling!");
			// Refuels at 5 per second up to a cap of 100, so going from 40 to full takes 12
			// seconds.
			fuelAmount += 5 * Time.deltaTime;
			if (!(fuelAmount < 100))
			{
				fuelAmount = 100;
			}
			GUI.UpdateFuelMeter(fuelAmount);
			GUI.newFuelAmount = fuelAmount;
		}
	}
	
	public virtual void FixedUpdate()
	{
		// Input is ignored while the ship is frozen or out of fuel.
		if (shipCanMove)
		{
			if (haveFuel)
			{
				// Thrust to the right fires the left-side emitter, and thrust to the left fires
				// the right-side one.
				if (Input.GetAxis("Horizontal") > 0 || menuOptionsScript.rightClicked)
				{
					leftThruster.emit = true;
					rigidbody.AddForce(secThrusterSpeed, 0, 0);
				}
				if (Input.GetAxis("Horizontal") < 0 || menuOptionsScript.leftClicked)
				{
					rightThruster.emit = true;
					rigidbody.AddForce(-secThrusterSpeed, 0, 0);
				}
				// The side emitters turn off only when there is no horizontal axis input and no
				// left or right click.
				if (Input.GetAxis("Horizontal") == 0 && !menuOptionsScript.leftClicked && !menuOptionsScript.rightClicked)
				{
					leftThruster.emit = false;
					rightThruster.emit = false;
				}
				if (Input.GetAxis("Vertical") > 0 || menuOptionsScript.upClicked)
				{
					mainThruster.emit = true;
					rigidbody.AddForce(0, mainThrusterSpeed, 0);
				}
				if ((Input.GetAxis("Vertical")) < 0 || menuOptionsScript.downClicked)
				{
					topThruster.emit = true;
					rigidbody.AddForce(0, -secThrusterSpeed, 0);
				}
				if (Input.GetAxis("Vertical") == 0 && !menuOptionsScript.upClicked && !menuOptionsScript.downClicked)
				{
					mainThruster.emit = false;
					topThruster.emit = false;
				}
				// Any held input burns fuelBurnSpeed per second. At fuelBurnSpeed 5, a full tank
				// of 100 lasts 20 seconds of continuous thrust.
				if (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0 || menuOptionsScript.downClicked || menuOptionsScript.upClicked || menuOptionsScript.leftClicked || menuOptionsScript.rightClicked)
				{
					if (!(audio.isPlaying))
					{
						print("playing thruster sound!");
						audio.Play();
					}
					fuelAmount -= fuelBurnSpeed * Time.deltaTime;
					if (!(fuelAmount > 0))
					{
						fuelAmount = 0;
						haveFuel = false;
						audio.Stop();
						mainThruster.emit = false;
						topThruster.emit = false;
						leftThruster.emit = false;
						rightThruster.emit = false;
						StartCoroutine_Auto(Yielder());
					}
					GUI.UpdateFuelMeter(fuelAmount);
					GUI.newFuelAmount = fuelAmount;
				}
				else
				{
					if ((audio.isPlaying))
					{
						print("stopping engine effect");
						audio.Stop();
					}
				}
			}
		}
	}
	
	public virtual void OnCollisionEnter(Collision hitInfo)
	{
		// A fast enough hit explodes the ship unless the other object is tagged Enemy or Helper.
		// With hitMagnitude 2, a hit at exactly 2.0 explodes it.
		if ((hitInfo.relativeVelocity.magnitude >= hitMagnitude) && hitInfo.gameObject.tag != "Enemy" && hitInfo.gameObject.tag != "Helper")
		{
			Explode();
			return;
		}
		else
		{
			// Only a contact slower than hitMagnitude, or one with an Enemy or Helper, reaches the
			// landing pad check.
			if ((hitInfo.gameObject.tag == "LandingPad"))
			{
				LandingPad landingPad = (LandingPad)hitInfo.gameObject.GetComponent("LandingPad");
				landingPad.Activate();
			}
		}
		// Lasers and bullets destroy the ship at any lower speed too.
		if (hitInfo.gameObject.tag == "Lasers" || hitInfo.gameObject.tag == "Bullet")
		{
			Explode();
		}
	}
	
	public virtual void Explode()
	{
		// Range with int arguments excludes the maximum, so any explosion prefab can be picked,
		// but the array must not be empty.
		int index = UnityEngine.Random.Range(0, shipExplossions.Length);
		Instantiate(shipExplossions[index], this.transform.position, this.transform.rotation);
		GUI.LoseCaller();
		Destroy(this.gameObject);
	}
	
	public virtual IEnumerator Yielder()
	{
		// Gives the ship 5 seconds after running out of fuel before it is destroyed.
		yield return new WaitForSeconds(5);
		Explode();
	}
	
	public virtual IEnumerator Yielder2()
	{
		yield return new WaitForSeconds(2);
	}
	
	public virtual void Refil()
	{
		fuelAmount = 100;
		GUI.UpdateFuelMeter(fuelAmount);
		GUI.newFuelAmount = fuelAmount;
	}
	
	public virtual void LoadCargoA()
	{
		cargoLoaded = true;
		Debug.Log("Cargo Loaded");
	}
	
	public virtual void UnloadCargoA()
	{
		cargoLoaded = false;
		Debug.Log("Cargo Unloaded");
	}
	
	public virtual void Unfreeze()
	{
		shipCanMove = true;
		Debug.Log("Ship can move!");
		StartCoroutine_Auto(Yielder2());
	}
	
	/// <summary>
	/// Stops input at once; Frozen calls Unfreeze two seconds later.
	/// </summary>
	public virtual void Freeze()
	{
		Debug.Log("Ship Frozen!");
		shipCanMove = false;
		StartCoroutine_Auto(Frozen());
	}
	
	public virtual IEnumerator Frozen()
	{
		yield return new WaitForSeconds(2);
		Unfreeze();
	}
	
	public virtual void TurnGravityOff()
	{
		rigidbody.useGravity = false;
		gravity = false;
		Debug.Log("Gravity Off");
		shockwaveGravity.emit = true;
	}
	
	public virtual void TurnGravityOn()
	{
		rigidbody.useGravity = true;
		gravity = true;
		Debug.Log("Gravity On");
		shockwaveGravity.emit = false;
	}
	
	public virtual void BoomerFreeze()
	{
		// Gravity is off during the 2 second freeze, then both are restored (gravity as the SGN
		// toggle left it).
		shipCanMove = false;
		rigidbody.useGravity = false;
		StartCoroutine_Auto(BoomerFrozen());
	}
	
	public virtual IEnumerator BoomerFrozen()
	{
		yield return new WaitForSeconds(2);
		BoomerUnfreeze();
	}
	
	/// <summary>
	/// Restores physics gravity from the gravity flag, so an SGN toggle made during the freeze
	/// still holds.
	/// </summary>
	public virtual void BoomerUnfreeze()
	{
		shipCanMove = true;
		rigidbody.useGravity = gravity;
	}
	
	public virtual void BoomerSlow()
	{
		// Doubling the mass halves the acceleration from the same thruster forces for 10 seconds,
		// after which BoomerUnslowed sets the mass to 1.
		rigidbody.mass = 2;
		StartCoroutine_Auto(BoomerSlowed());
	}
	
	public virtual IEnumerator BoomerSlowed()
	{
		yield return new WaitForSeconds(10);
		BoomerUnslowed();
	}
	
	public virtual void BoomerUnslowed()
	{
		rigidbody.mass = 1;
	}
	
	/// <summary>
	/// Draining stays on until BoomerNotDraining is called, and Update reads the flag each frame.
	/// </summary>
	public virtual void BoomerDrain()
	{
		draining = true;
	}
	
	public virtual void BoomerNotDraining()
	{
		draining = false;
	}
	
	public virtual void HelperFuel()
	{
		fueling = true;
	}
	
	public virtual void HelperNotFueling()
	{
		fueling = false;
	}
	
	public virtual void hullCapsule()
	{
		// Each capsule adds 30 seconds to the shared GUI.hullTimer.
		GUI.hullTimer = GUI.hullTimer + 30;
		hitMagnitude = 5;
		StartCoroutine_Auto(hullImproved());
	}
	
	public virtual IEnumerator hullImproved()
	{
		hullIntegrityBoost = true;
		// The wait length is read once, when the coroutine reaches this line, so each capsule's
		// coroutine waits out its own snapshot of the timer.
		yield return new WaitForSeconds(GUI.hullTimer);
		hullImprovementExpired();
	}
	
	public virtual void hullImprovementExpired()
	{
		// The boost is only removed if GUI.hullTimer is no longer positive when this wait ends.
		if (!(GUI.hullTimer > 0))
		{
			hullIntegrityBoost = false;
			hitMagnitude = 2.6f;
		}
	}
	
	public virtual void fuelEfficiencyCapsule()
	{
		GUI.fuelTimer = GUI.fuelTimer + 30;
		// A burn speed of 4 or less drops to 1. Anything above 4 becomes currentBurnSpeed minus 3,
		// so with currentBurnSpeed 10 it becomes 7, and repeating the capsule leaves it at 7.
		if (!(fuelBurnSpeed > 4))
		{
			fuelBurnSpeed = 1;
			StartCoroutine_Auto(fuelEfficiencyImproved());
		}
		else
		{
			if (!(fuelBurnSpeed < 4))
			{
				fuelBurnSpeed = currentBurnSpeed - 3;
				StartCoroutine_Auto(fuelEfficiencyImproved());
			}
		}
	}
	
	public virtual IEnumerator fuelEfficiencyImproved()
	{
		fuelEfficiencyBoost = true;
		yield return new WaitForSeconds(GUI.fuelTimer);
		fuelEfficiencyImprovementExpired();
	}
	
	public virtual void fuelEfficiencyImprovementExpired()
	{
		// As with the hull boost, the normal burn speed comes back only once GUI.fuelTimer has run
		// out.
		if (!(GUI.fuelTimer > 0))
		{
			fuelEfficiencyBoost = false;
			fuelBurnSpeed = currentBurnSpeed;
		}
	}
}
