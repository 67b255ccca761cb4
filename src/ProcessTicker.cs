/*
 * Calls a named method on a GameObject once after a delay measured in real time since startup. It
 * does this by attaching a ProcessTicker that checks the elapsed time each frame and removes
 * itself after sending the message.
 */
using UnityEngine;

public class ProcessTicker : MonoBehaviour {
    
    #region Member variables
    float delay;
    string callback;

    float startup;
    #endregion
	
	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        if (Time.realtimeSinceStartup - startup > delay)
        {
            this.gameObject.SendMessage(callback);
            Destroy(this);
        }
            

	}
    
    public static void StartTicker(GameObject target, float delay, string callback)
    {
        ProcessTicker pt = (ProcessTicker)target.AddComponent("ProcessTicker");

        pt.delay = delay;
        pt.callback = callback;
        pt.startup = Time.realtimeSinceStartup;
    }
    
    public void EndTicker()
    {
        Destroy(this);
    }
}
