/*
 * In Start, hands this cell's id to the AddFriend component on its assigned button, so that button
 * adds this player.
 */
using UnityEngine;
public class FriendCell : MonoBehaviour
{
    public string id;
    public string name;
    public string picture;
    public string level;

    public GameObject addFriend;

	void Start()
	{
		AddFriend af = addFriend.GetComponent("AddFriend") as AddFriend;
		af.friendId = id;
	}
	void Update()
	{
	}
}
