/*
 * Parents lander to platform while anything collides with this object, so the lander rides along,
 * and unparents it when a contact ends; neither callback checks which collider is involved.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class Platform : MonoBehaviour
{
    public Transform lander;
    public Transform platform;
    public virtual void OnCollisionStay()
    {
        lander.parent = platform;
        Debug.Log("Lander has become child!");
    }
    public virtual void OnCollisionExit()
    {
        if(lander.parent != null)
        {
            lander.parent = null;
            Debug.Log("Lander has been unparented!");
        }
    }
}
