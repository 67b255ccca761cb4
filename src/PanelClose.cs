/*
 * Keeps this panel at y -1500.4688 while a loading panel or an event notice exists, rechecking
 * every 0.3 seconds before restoring y -82.64362, and destroys the panel on a left mouse release.
 */
using UnityEngine;

public class PanelClose : MonoBehaviour {

	void waitme()
	{
		if(GameObject.Find("Panel_Loading(Clone)") != null | GameObject.Find("Event_Notice(Clone)") != null | GameObject.Find("Event_Notice") != null)
		{
			this.gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
			Invoke( "waitme", 0.3f );
		}
		else
			this.gameObject.transform.position = new Vector3(-589.3617f, -82.64362f, -134.0244f);
	}
	void Start () {
		if(GameObject.Find("Panel_Loading(Clone)") != null | GameObject.Find("Event_Notice(Clone)") != null | GameObject.Find("Event_Notice") != null)
		{
			this.gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
			Invoke( "waitme", 0.3f );
		}
	}
	
	// Update is called once per frame
	void Update () {
		// A release anywhere on screen closes it; a Tutorial_Start clone first spawns the tutorial
		// talk window.
		if(Input.GetMouseButtonUp(0))
		{
			if(this.gameObject.name == "Tutorial_Start(Clone)"){
				GameObject temp = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				Destroy(this.gameObject);
			}else{
				Destroy(this.gameObject);
			}
		}
	}
}
