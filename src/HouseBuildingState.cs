/*
 * A state whose Start sets a single allowed transition, to HouseWorkingState.
 */
using UnityEngine;

public class HouseBuildingState : State {

	// Use this for initialization
	void Start () {
		transition = new string[1];
		transition[0] = "HouseWorkingState";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
