/*
 * Forwards the up-page button to the SearchFriends component on ButtonFriendSearch, which is found
 * once at Start.
 */
using UnityEngine;

public class SearchFriendsUp : MonoBehaviour {

	private SearchFriends searchFriends;
	// Use this for initialization
	void Start () {
        GameObject gm = GameObject.Find("ButtonFriendSearch");
        searchFriends = gm.GetComponent<SearchFriends>();
	}
 	
    public void FriendListUp(){
    	searchFriends.FriendListUp();
    }
}
