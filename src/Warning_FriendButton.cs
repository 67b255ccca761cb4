/*
 * Hides the button's grandparent and all its children instead of destroying them.
 */
using UnityEngine;

public class Warning_FriendButton : MonoBehaviour
{
	public void ClickButton()
	{
		transform.parent.parent.gameObject.SetActiveRecursively(false);
	}
}
