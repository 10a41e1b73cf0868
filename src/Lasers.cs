using System;
using UnityEngine;

/// <summary>
/// Both Unity messages are empty, so this component has no behaviour.
/// </summary>
[Serializable]
public class Lasers : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {

    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
}
