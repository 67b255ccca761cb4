/*
 * Declares iOS_Cash as a component with no fields or methods.
 */
using UnityEngine;


public class iOS_Cash : MonoBehaviour {
}
