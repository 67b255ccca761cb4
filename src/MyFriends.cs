/*
 * Provides Start and Update hooks with empty bodies and a private MyFriendsList method that sets
 * ten fixed positions as local vectors, all sharing the same z.
 */
using UnityEngine;

public class MyFriends : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 
	private void MyFriendsList() {
		
		//Text mesh place
		
		Vector3 fLB1 = new Vector3(-218.8659f, 179.4589f, 378.8113f);
		Vector3 fLB2 = new Vector3(-19.64175f, 179.4589f, 378.8113f);
		Vector3 fLB3 = new Vector3(154.1584f, 179.4589f, 378.8113f);
		// The ten points form rows of three, four and three, at about y 179, 50 and -73.
		Vector3 fLB4 = new Vector3(-282.7159f, 52.32062f, 378.8113f);
		Vector3 fLB5 = new Vector3(-121.5835f, 47.50171f, 378.8113f);
		Vector3 fLB6 = new Vector3(73.82736f, 51.11591f, 378.8113f);
		Vector3 fLB7 = new Vector3(245.4689f, 57.13965f, 378.8113f);
		Vector3 fLB8 = new Vector3(-202.38f, -73.08621f, 378.8113f);
		Vector3 fLB9 = new Vector3(-16.63465f, -73.08624f, 378.8113f);
		Vector3 fLB10 = new Vector3(165.4868f, -71.47101f, 378.8113f);

	}

}
