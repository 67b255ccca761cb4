/*
 * Holds only empty Start and Update methods, with no other behaviour.
 */
using UnityEngine;

public class UIRight04 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
