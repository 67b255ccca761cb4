/*
 * Stores event_purchase as "true" in PlayerPrefs and then destroys this object.
 */
using UnityEngine;

public class Event_CloseMe : MonoBehaviour 
{
	void CloseMe()
	{
		PlayerPrefs.SetString("event_purchase", "true");
		Destroy(this.gameObject);
	}
}
