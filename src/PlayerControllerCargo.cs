/*
 * Drives the player's cargo ship. Keyboard axes and the MenuOptions on-screen button flags become
 * rigidbody forces and fuel burn, and each new fuel level is pushed to InGameGUICargo. Update
 * handles the anti-gravity (SGN) toggle, its meter, and the drain and refuel effects that other
 * objects switch on through BoomerDrain and HelperFuel. Fast impacts, lasers, bullets, or five
 * seconds after the tank runs dry all end in Explode. Coroutines time the cargo freezes, Boomer
 * slows and freezes, and the capsule boosts. Start looks up GUI and menuOptionsScript before its
 * first yield, and the other methods read both without null checks.
 */
using System;
using UnityEngine;
using System.Collections;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class PlayerControllerCargo : MonoBehaviour
{
    public ParticleEmitter mainThruster;
    public ParticleEmitter topThruster;
    public ParticleEmitter leftThruster;
    public ParticleEmitter rightThruster;
    public ParticleEmitter mainPushThruster;
    public ParticleEmitter topPushThruster;
    /// <summary>
    /// Fuel lost per second while thrusting. fuelEfficiencyCapsule lowers it, and its expiry
    /// restores it from currentBurnSpeed.
    /// </summary>
    public float fuelBurnSpeed;
    public bool haveFuel;
    public float fuelAmount;
    public float sgnBurnSpeed;
    public bool haveSgn;
    public float sgnAmount;
    
    public int secThrusterSpeed = 3;
    public int mainThrusterSpeed = 10;
    public float slowDownTime = 0.5f;
    public int boostAmount = 4;
    public bool haveBoost = true;
    public GameObject[] shipExplossions;
    /// <summary>
    /// A collision at or above this relative speed explodes the ship unless the other object is
    /// tagged Enemy or Helper. hullCapsule sets it to 5, and expiry sets 2.6.
    /// </summary>
    public float hitMagnitude = 2;
    public InGameGUICargo GUI;
    public MenuOptions menuOptionsScript;
    public GameObject menuOptions;
    public bool cargoLoaded;
    public bool shipCanMove = true;
    public GUIText loadingCargoText;
    public GUIText cargoLoadedText;
    /// <summary>
    /// Normally matches rigidbody.useGravity. During BoomerFreeze physics gravity is paused, but
    /// this flag keeps the value that BoomerUnfreeze restores.
    /// </summary>
    public bool gravity = true;
    public ParticleEmitter shockwaveGravity;
    public bool draining;
    public bool fueling;
    public bool hullIntegrityBoost;
    public bool fuelEfficiencyBoost;
    /// <summary>
    /// Baseline burn rate copied from fuelBurnSpeed in Start. It is restored when a fuel-efficiency
    /// boost expires, and it is the base the second capsule branch subtracts from.
    /// </summary>
    public float currentBurnSpeed;
    public bool detected;

    public virtual IEnumerator Start()
    {
        // Both lookups throw if no object carries the tag, so the scene must contain GUI- and
        // MenuOptions-tagged objects with these components.
        GUI = (InGameGUICargo) GameObject.FindWithTag("GUI").GetComponent(typeof (InGameGUICargo));
        menuOptionsScript =
            (MenuOptions) GameObject.FindWithTag("MenuOptions").GetComponent(typeof (MenuOptions));
        gravity = true;
        haveBoost = true;
        GUI.newFuelAmount = fuelAmount;
        GameObject go = GameObject.Find("GUI Cargo");
        // The "GUI Cargo" object needs children named CargoLoading and CargoLoaded, otherwise the
        // guiText reads fail.
        Transform loading = go.transform.Find("CargoLoading");
        loadingCargoText = loading.guiText;
        Transform loaded = go.transform.Find("CargoLoaded");
        cargoLoadedText = loaded.guiText;
        currentBurnSpeed = fuelBurnSpeed;
        // newFuelAmount is set at once, but the fuel meter itself is only refreshed after a
        // one-second wait.
        yield return new WaitForSeconds(1);
        GUI.UpdateFuelMeter(fuelAmount);
    }

    public virtual void Update()
    {
        if (haveSgn)
        {
            // A key press or an on-screen click both toggle SGN. The click flag is cleared after
            // use so one click toggles once, and the else-if stops the same frame from flipping
            // gravity straight back.
            if ((Input.GetButtonDown("SGN") && gravity) || (menuOptionsScript.gravityClicked && gravity))
            {
                menuOptionsScript.gravityClicked = false;
                TurnGravityOff();
            }
            else if ((Input.GetButtonDown("SGN") && !gravity) || (menuOptionsScript.gravityClicked && !gravity))
            {
                menuOptionsScript.gravityClicked = false;
                TurnGravityOn();
            }
        }
        if (!gravity)
        {
            // For example, with sgnBurnSpeed 10 and a 0.02 s frame, the meter drops 0.2 per frame.
            sgnAmount -= sgnBurnSpeed*Time.deltaTime;
            if (sgnAmount <= 0)
            {
                sgnAmount = 0;
                haveSgn = false;
            }
            GUI.UpdateAdrenalineMeter(sgnAmount);
        }
        // Once the sgn meter is empty, gravity is forced back on, so the ship cannot stay in
        // anti-gravity mode without sgn; a freeze's own pause of gravity is left alone.
        if (!haveSgn && !gravity)
        {
            TurnGravityOn();
        }
        // Only keyboard axes are checked here, not the on-screen buttons. Idle drain is 10 per
        // second; with input it is 10 + fuelBurnSpeed, and FixedUpdate burns fuelBurnSpeed on top.
        // With fuelBurnSpeed 5 the tank loses 10/s idle and 20/s while thrusting.
        if (draining && Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
        {
            fuelAmount -= 10*Time.deltaTime;
            if (fuelAmount <= 0)
            {
                fuelAmount = 0;
                haveFuel = false;
                audio.Stop();
                mainThruster.emit = false;
                topThruster.emit = false;
                leftThruster.emit = false;
                rightThruster.emit = false;
                // Running dry stops sound and all four thrusters, then Yielder calls Explode five
                // seconds later.
                StartCoroutine(Yielder());
            }
            GUI.UpdateFuelMeter(fuelAmount);
            GUI.newFuelAmount = fuelAmount;
        }
        else if (draining && (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0))
        {
            fuelAmount -= (10 + fuelBurnSpeed)*Time.deltaTime;
            if (fuelAmount <= 0)
            {
                fuelAmount = 0;
                haveFuel = false;
                audio.Stop();
                mainThruster.emit = false;
                topThruster.emit = false;
                leftThruster.emit = false;
                rightThruster.emit = false;
                StartCoroutine(Yielder());
            }
            GUI.UpdateFuelMeter(fuelAmount);
            GUI.newFuelAmount = fuelAmount;
        }
        if (fueling)
        {
            // Refuels 5 per second, capped at 100.
            fuelAmount += 5*Time.deltaTime;
            if (fuelAmount >= 100)
            {
                fuelAmount = 100;
            }
            GUI.UpdateFuelMeter(fuelAmount);
            GUI.newFuelAmount = fuelAmount;
        }
    }

    public virtual void FixedUpdate()
    {
        // Input moves the ship only while it is not frozen and still has fuel. Gravity and
        // momentum act regardless.
        if (shipCanMove == true)
        {
            if (haveFuel)
            {
                if (Input.GetAxis("Horizontal") > 0 || menuOptionsScript.rightClicked)
                {
                    // The thruster on the opposite side emits, so pushing right lights the left
                    // thruster.
                    leftThruster.emit = true;
                    rigidbody.AddForce(secThrusterSpeed, 0, 0);
                }
                if (Input.GetAxis("Horizontal") < 0 || menuOptionsScript.leftClicked)
                {
                    rightThruster.emit = true;
                    rigidbody.AddForce(-secThrusterSpeed, 0, 0);
                }
                // Side thrusters turn off only when neither the axis nor either on-screen button
                // is active.
                if (Input.GetAxis("Horizontal") == 0 && !menuOptionsScript.leftClicked && !menuOptionsScript.rightClicked)
                {
                    leftThruster.emit = false;
                    rightThruster.emit = false;
                }
                if (Input.GetAxis("Vertical") > 0 || menuOptionsScript.upClicked)
                {
                    mainThruster.emit = true;
                    // Upward thrust uses mainThrusterSpeed; every other direction uses the weaker
                    // secThrusterSpeed.
                    rigidbody.AddForce(0, mainThrusterSpeed, 0);
                }
                if (Input.GetAxis("Vertical") < 0 || menuOptionsScript.downClicked)
                {
                    topThruster.emit = true;
                    rigidbody.AddForce(0, -secThrusterSpeed, 0);
                }
                if (Input.GetAxis("Vertical") == 0 && !menuOptionsScript.upClicked && !menuOptionsScript.downClicked)
                {
                    mainThruster.emit = false;
                    topThruster.emit = false;
                }
                if (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0 || menuOptionsScript.downClicked ||
                    menuOptionsScript.upClicked || menuOptionsScript.leftClicked || menuOptionsScript.rightClicked)
                {
                    if (!audio.isPlaying)
                    {
                        audio.Play();
                    }
                    // Inside FixedUpdate, Time.deltaTime returns the fixed timestep. With
                    // fuelBurnSpeed 3 and a 0.02 s step, each step burns 0.06, which is 3 per
                    // second.
                    fuelAmount -= fuelBurnSpeed*Time.deltaTime;
                    if (fuelAmount <= 0)
                    {
                        fuelAmount = 0;
                        haveFuel = false;
                        audio.Stop();
                        mainThruster.emit = false;
                        topThruster.emit = false;
                        leftThruster.emit = false;
                        rightThruster.emit = false;
                        StartCoroutine(Yielder());
                    }
                    GUI.UpdateFuelMeter(fuelAmount);
                    GUI.newFuelAmount = fuelAmount;
                }
                else if (audio.isPlaying)
                {
                    audio.Stop();
                }
            }
        }
    }

    public virtual void OnCollisionEnter(Collision hitInfo)
    {
        // Any fast hit explodes the ship, including a landing pad hit too fast. The early return
        // skips the tag checks that follow.
        if ((hitInfo.relativeVelocity.magnitude >= hitMagnitude) && 
            hitInfo.gameObject.tag != "Enemy" && 
            hitInfo.gameObject.tag != "Helper")
        {
            Explode();
            return;
        }
        else if (hitInfo.gameObject.tag == "LandingPad")
        {
            // Only a slow landing pad hit activates the pad.
            LandingPad land = (LandingPad) hitInfo.gameObject.GetComponent("LandingPad");
            land.Activate();
        }
        // Lasers and bullets explode the ship at any speed.
        if (hitInfo.gameObject.tag == "Lasers")
        {
            Explode();
        }
        if (hitInfo.gameObject.tag == "Bullet")
        {
            Explode();
        }
    }

    public virtual void Explode()
    {
        // Random.Range with int arguments excludes the upper bound, so every index is valid, but
        // the array must not be empty.
        var randomExplosion = Random.Range(0, shipExplossions.Length);
        Instantiate(shipExplossions[randomExplosion], transform.position, transform.rotation);
        GUI.LoseCaller();
        // Destroying the ship ends any coroutines it started, including pending timers.
        Destroy(gameObject);
    }

    public virtual IEnumerator Yielder()
    {
        yield return new WaitForSeconds(5);
        Explode();
    }

    /// <summary>
    /// Hides the "cargo loaded" text two seconds after Unfreeze shows it.
    /// </summary>
    public virtual IEnumerator Yielder2()
    {
        yield return new WaitForSeconds(2);
        cargoLoadedText.enabled = false;
    }

    /// <summary>
    /// Fills the tank to the same cap of 100 that fueling uses, without setting haveFuel.
    /// </summary>
    public virtual void Refil()
    {
        fuelAmount = 100;
        GUI.UpdateFuelMeter(fuelAmount);
        GUI.newFuelAmount = fuelAmount;
    }

    public virtual void LoadCargoA()
    {
        cargoLoaded = true;
    }

    public virtual void UnloadCargoA()
    {
        cargoLoaded = false;
    }

    public virtual void Unfreeze()
    {
        loadingCargoText.enabled = false;
        cargoLoadedText.enabled = true;
        shipCanMove = true;
        StartCoroutine(Yielder2());
    }

    /// <summary>
    /// Locks input for two seconds while the loading text shows. Frozen then calls Unfreeze, which
    /// swaps in the loaded text.
    /// </summary>
    public virtual void Freeze()
    {
        shipCanMove = false;
        StartCoroutine(Frozen());
    }

    public virtual IEnumerator Frozen()
    {
        loadingCargoText.enabled = true;
        yield return new WaitForSeconds(2);
        Unfreeze();
    }

    public virtual void TurnGravityOff()
    {
        rigidbody.useGravity = false;
        gravity = false;
        shockwaveGravity.emit = true;
    }

    public virtual void TurnGravityOn()
    {
        rigidbody.useGravity = true;
        gravity = true;
        shockwaveGravity.emit = false;
    }

    /// <summary>
    /// Pauses both input and physics gravity. BoomerUnfreeze then restores useGravity from the
    /// gravity flag, so an anti-gravity state active before the freeze is kept.
    /// </summary>
    public virtual void BoomerFreeze()
    {
        shipCanMove = false;
        rigidbody.useGravity = false;
        StartCoroutine(BoomerFrozen());
    }

    public virtual IEnumerator BoomerFrozen()
    {
        yield return new WaitForSeconds(2);
        BoomerUnfreeze();
    }

    public virtual void BoomerUnfreeze()
    {
        shipCanMove = true;
        rigidbody.useGravity = gravity;
    }

    public virtual void BoomerSlow()
    {
        // Doubling the mass halves the acceleration from the same AddForce values. Each call
        // starts its own 10-second timer, and the first one to finish resets mass to 1.
        rigidbody.mass = 2;
        StartCoroutine(BoomerSlowed());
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
        // Each capsule adds 30 seconds to GUI.hullTimer. hullImproved reads the timer once, when
        // its wait begins.
        GUI.hullTimer = GUI.hullTimer + 30;
        hitMagnitude = 5;
        StartCoroutine(hullImproved());
    }

    public virtual IEnumerator hullImproved()
    {
        hullIntegrityBoost = true;
        yield return new WaitForSeconds(GUI.hullTimer);
        hullImprovementExpired();
    }

    public virtual void hullImprovementExpired()
    {
        // The boost is reset only if GUI.hullTimer is at or below zero when the wait ends;
        // otherwise the values stay as they are.
        if (GUI.hullTimer <= 0)
        {
            hullIntegrityBoost = false;
            hitMagnitude = 2.6f;
        }
    }

    public virtual void fuelEfficiencyCapsule()
    {
        GUI.fuelTimer = GUI.fuelTimer + 30;
        // With a burn rate of 4, the first branch gives 1. With currentBurnSpeed 8, a burn of 8
        // becomes 5. A second capsule at 5 computes 8 - 3 = 5 again, so capsules extend the timer
        // without stacking the saving.
        if (fuelBurnSpeed <= 4)
        {
            fuelBurnSpeed = 1;
            StartCoroutine(fuelEfficiencyImproved());
        }
        else if (fuelBurnSpeed >= 4)
        {
            fuelBurnSpeed = currentBurnSpeed - 3;
            StartCoroutine(fuelEfficiencyImproved());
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
        // As with the hull boost, the rate is restored only once GUI.fuelTimer has run out.
        if (GUI.fuelTimer <= 0)
        {
            fuelEfficiencyBoost = false;
            fuelBurnSpeed = currentBurnSpeed;
        }
    }
}
