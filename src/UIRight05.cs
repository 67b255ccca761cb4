/*
 * Holds empty Start and Update methods and nothing more.
 */
using UnityEngine;

public class UIRight05 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
