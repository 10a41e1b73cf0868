/*
 * Hides this object's GUIText three seconds of scaled time after it starts.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class TimedTextHider : MonoBehaviour
{
    // Use this for initialization
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        gameObject.guiText.enabled = false;
    }
}
