/*
 * Each LateUpdate while any touch is active, destroys its own GameObject once any object named
 * Reward_1DAY(Clone) through Reward_7DAY(Clone) exists.
 */
using UnityEngine;

public class CloseMeDailyReward : MonoBehaviour {
	
	void LateUpdate()
	{                
		if( Input.touchCount > 0 )
		{
			if( GameObject.Find("Reward_1DAY(Clone)") ||
			    GameObject.Find("Reward_2DAY(Clone)") ||
			    GameObject.Find("Reward_3DAY(Clone)") ||
			    GameObject.Find("Reward_4DAY(Clone)") ||
			    GameObject.Find("Reward_5DAY(Clone)") ||
			    GameObject.Find("Reward_6DAY(Clone)") ||
			    GameObject.Find("Reward_7DAY(Clone)"))
				Destroy( gameObject );
		}
	}
}
