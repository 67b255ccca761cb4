/*
 * Holds empty Start and Update methods and nothing else.
 */
using UnityEngine;

public class UIRight02 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
