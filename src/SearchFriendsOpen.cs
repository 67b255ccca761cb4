/*
 * ClickButton activates the search input and its children, then starts a SearchFriends search.
 */
using UnityEngine;

public class SearchFriendsOpen : MonoBehaviour {

	public GameObject SearchFriendsInput;
	public GameObject searchFriends;
	SearchFriends sf;

	void ClickButton(){
		SearchFriendsInput.SetActiveRecursively(true);
		sf = (SearchFriends)searchFriends.GetComponent("SearchFriends");
		sf.SearchFriend();
	}
}
