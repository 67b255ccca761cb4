using UnityEngine;

public class reward_check : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		if(GameObject.Find("main_reward(Clone)") != null)
		{
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
