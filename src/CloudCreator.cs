/*
 * Spawns a cloudPrefab at once, then again after each random delay between createTime and twice
 * createTime; with the default of 60 this is 60 to 120 seconds. Each cloud appears 200 to 1000
 * units to the right, up to 200 units up or down, and 800 units forward of this object, measured
 * along its own axes.
 */
using UnityEngine;

public class CloudCreator : MonoBehaviour
{
    public float createTime = 60.0f;
    public GameObject cloudPrefab;

    private Transform m_Transform;

    void Awake()
    {
        m_Transform = transform;
    }

    void Start()
    {
        Invoke("CreateCloud", 0);
    }

    void CreateCloud()
    {
		Vector3 position = m_Transform.position;
        float x = Random.Range(200f, 1000f);
        float y = Random.Range(-200f, 200f);
        position = m_Transform.position + m_Transform.right * x;
        position += m_Transform.up * y;
        position += m_Transform.forward * 800;

        Instantiate(cloudPrefab, position, Quaternion.identity);

		float random = Random.Range(createTime, createTime + createTime);
		Invoke("CreateCloud", random);
    }
}
