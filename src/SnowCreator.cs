/*
 * Spawns cloudPrefab 800 units ahead of this transform, 100 to 300 up and up to 400 to either
 * side, then reschedules CreateSnow with Invoke so spawning never stops.
 */
using UnityEngine;

public class SnowCreator : MonoBehaviour {
	public GameObject cloudPrefab;
	private Transform m_Transform;

	public float createTime = 3f;

	void Awake ()
	{
		m_Transform = transform;
	}

	void Start()
	{
		Invoke ("CreateSnow", 0);
	}

	void CreateSnow()
	{
		Vector3 arrivePos = m_Transform.position;
		float x = UnityEngine.Random.Range(-400f, 400f);
		float y = UnityEngine.Random.Range (100f, 300f);

		arrivePos = m_Transform.position + m_Transform.up * y;
		arrivePos += m_Transform.right * x;
		arrivePos += m_Transform.forward * 800f;

		Instantiate (cloudPrefab, arrivePos, Quaternion.identity);

		// The next spawn waits between createTime and twice it, e.g. 3 to 6 seconds by default.
		float nextTime = UnityEngine.Random.Range (createTime, createTime + createTime);
		Invoke ("CreateSnow", nextTime);
	}
}
