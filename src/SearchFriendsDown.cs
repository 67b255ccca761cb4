/*
 * Forwards the down-page button to the SearchFriends component on ButtonFriendSearch, which is
 * looked up once at Start.
 */
using UnityEngine;

public class SearchFriendsDown : MonoBehaviour {

	private SearchFriends searchFriends;
	// Use this for initialization
	void Start () {
        GameObject gm = GameObject.Find("ButtonFriendSearch");
        searchFriends = gm.GetComponent<SearchFriends>();
	}
 	
    public void FriendListDown(){
    	searchFriends.FriendListDown();
    }
}
