/*
 * Shuts down a laser barrier when a player, loaded ship or pickup is on this pad and either the
 * Trigger button or the MenuOptions activate flag fires. Start collects the children named
 * "Laser". Enter and exit events keep a count of qualifying objects that arms and disarms the pad,
 * colouring the light with onColor or offColor. TurnOffLasers stops the first four collected
 * emitters, plays a sound, disables this collider and destroys every object in array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LaserTrigger : MonoBehaviour
{
    public bool canTrigger;

    public GameObject[] array;

    public GameObject lasers;

    public Light triggerLight;

    public Color onColor;

    public Color offColor;

    public AudioClip triggerSound;

    public MenuOptions menuOptionsScript;

    public GameObject menuOptions;

    public GameObject shockwaveTrigger;

    public string objectName;

    public Transform parent;

    public List<Transform> myList;

    public int objectsInside;

    public LaserTrigger()
    {
		objectName = "Laser";
        myList = new List<Transform>();
    }

    public virtual void Start()
    {
        // Enumerating a Transform visits only its direct children, and their order decides which
        // four TurnOffLasers uses.
        parent = gameObject.transform;
        canTrigger = false;
        menuOptionsScript = ((MenuOptions) GameObject.FindWithTag("MenuOptions").GetComponent(typeof(MenuOptions)));
        
        foreach(Transform childComponent in parent)
        {
            if(childComponent.name.Equals(objectName))
            {
                myList.Add(childComponent);
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Each qualifying entry adds one, so with two objects inside, the pad stays armed until
        // both have left.
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "ShipLoaded" || other.gameObject.tag == "Pickup")
        {
                objectsInside++;
                canTrigger = true;
                triggerLight.color = onColor;
        }

    }

    public virtual void OnTriggerExit(Collider other)
    {
        // Disarms only when the last qualifying object has left.
        if ((other.gameObject.tag == "Player" || other.gameObject.tag == "ShipLoaded" || other.gameObject.tag == "Pickup") && --objectsInside == 0)
        {
                canTrigger = false;
                triggerLight.color = offColor;
        }

    }

    public virtual void OnCollisionStay(Collision other)
    {
        // On every physics step that a contact lasts, a shockwave spawns at the first contact
        // point, turned so its up axis follows the surface normal.
        ContactPoint contact = other.contacts[0];
        Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
        Vector3 pos = contact.point;
        Instantiate(shockwaveTrigger, pos, rot);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // && binds tighter than ||, so either input works only while the pad is armed.
        if ((Input.GetButtonDown("Trigger")) && (canTrigger) || (menuOptionsScript.activateClicked) && (canTrigger))
        {
            TurnOffLasers();
        }
    }

    public virtual void TurnOffLasers()
        {
            ((ParticleEmitter)myList[0].GetComponent(typeof(ParticleEmitter))).emit = false;
            ((ParticleEmitter)myList[1].GetComponent(typeof(ParticleEmitter))).emit = false;
            ((ParticleEmitter)myList[2].GetComponent(typeof(ParticleEmitter))).emit = false;
            ((ParticleEmitter)myList[3].GetComponent(typeof(ParticleEmitter))).emit = false;
            audio.PlayOneShot(triggerSound);
            gameObject.collider.enabled = false;
            canTrigger = false;

            foreach (GameObject o in array)
            {
                Destroy(o);
            }
        }
}
