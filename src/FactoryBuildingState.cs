using UnityEngine;

public class FactoryBuildingState : State {

	// Use this for initialization
	void Start () {
		transition = new string[1];
		transition [0] = "FactoryWorkReadyState";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
