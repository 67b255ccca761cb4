/*
 * Holds empty Start and Update methods and does nothing else.
 */
using UnityEngine;

public class UIRight03 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
