/*
 * Turns every listed component on or off together, leaving the rest of the object as it is.
 */
using UnityEngine;

[System.Serializable]
public class ComponetActivator : MonoBehaviour {
    public MonoBehaviour[] components;
	
	public void ActiveComponent()
	{
		foreach(MonoBehaviour com in components)
			com.enabled= true;
	}
	public void DeactiveComponent()
	{
		foreach(MonoBehaviour com in components)
			com.enabled = false;
	}
}
