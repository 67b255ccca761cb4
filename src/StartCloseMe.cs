/*
 * Hides this object and every child once its first frame begins.
 */
using UnityEngine;
using System.Xml.Serialization;

public class StartCloseMe : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Children are switched off too, not just this object.
		gameObject.SetActiveRecursively(false);
	}
}
