/*
 * Each click spawns a new copy of the assigned DropOut prefab.
 */
using UnityEngine;

public class ButtonDropOut : MonoBehaviour
{
	public GameObject DropOut;

	public void ClickButton()
	{
		Instantiate(DropOut);
	}
}
