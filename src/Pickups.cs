/*
 * Lets a Player or ShipLoaded object carry this physics object: pressing F inside its trigger
 * parents the object to the carrier and makes its rigidbody kinematic, and releasing F drops it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class Pickups : MonoBehaviour
{
    public bool canPickUp = true;
    public virtual void OnTriggerStay(Collider coll)
    {
        if(canPickUp && transform.parent == null)
        {
            if(coll.gameObject.tag == "Player" || coll.gameObject.tag == "ShipLoaded")
            {
                if(Input.GetKeyDown("f"))
                {
                    // Kinematic so the object follows the carrier's transform instead of being
                    // moved by physics.
                    rigidbody.isKinematic = true;
                    transform.parent = coll.transform;
                    Debug.Log("Picked up!");
                }
            }
        }
    }
    public virtual void Update()
    {
        // Runs on every pickup, so releasing F unparents and unfreezes each one, carried or not.
        if(Input.GetKeyUp("f"))
        {
            transform.parent = null;
            Debug.Log("Dropped it D:");
            rigidbody.isKinematic = false;
        }
    }
    public virtual void OnCollisionEnter(Collision coll)
    {
        // Pressing F on the frame a carried object hits a Level collider drops it and clears
        // canPickUp, which keeps OnTriggerStay from taking it again.
        if(transform.parent != null && coll.gameObject.tag == "Level")
        {
            if(Input.GetKeyDown("f"))
            {
                transform.parent = null;
                rigidbody.isKinematic = false;
                canPickUp = false;
            }
        }
    }
}
