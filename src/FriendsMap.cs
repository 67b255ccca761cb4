/*
 * In Start, sets the object's y scale to 1 and keeps its x and z scale.
 */
using UnityEngine;

public class FriendsMap : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		Vector3 friendsMapScale = this.gameObject.transform.localScale;
		
		friendsMapScale.y = 1;
		
		this.gameObject.transform.localScale = friendsMapScale;
	}
}
