/*
 * Adds no behaviour; a component with no members of its own.
 */
using UnityEngine;
public class NoOpBehaviour : MonoBehaviour {
}
