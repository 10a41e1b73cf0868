/*
 * Explodes the player ship when something hits this object at a relative speed of at least
 * hitMagnitude, which defaults to 2. An impact at 1.9 is ignored, and one at 2.0 triggers the
 * explosion.
 */
using System;
using UnityEngine;

[Serializable]
public class ShipImpactDetector : MonoBehaviour
{
    public float hitMagnitude;

    public PlayerControllerClassic shipScript;

    public GameObject ship;

    public ShipImpactDetector()
    {
        hitMagnitude = 2;
    }

    // Use this for initialization
    public virtual void Start()
    {

    }

    // Update is called once per frame
    public virtual void Update()
    {

    }

    public virtual void OnCollisionEnter(Collision hitInfo)
    {
        if (!(hitInfo.relativeVelocity.magnitude < hitMagnitude))
        {
            shipScript = ((PlayerControllerClassic) GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerClassic)));
            shipScript.Explode();
        }
    }
}
