/*
 * Works like CloudCreator within a narrower band: 520 to 580 units to the right, up to 400 units
 * up or down, and 325.7866 units forward. Each cloud gets a fixed 10.2195-degree Z rotation. It
 * spawns once at start and then every createTime to twice createTime seconds.
 */
using UnityEngine;

public class CloudCreatorforFriend : MonoBehaviour
{
    public float createTime = 60.0f;
    public GameObject cloudPrefab;

    void Start()
    {
        Invoke("CreateCloud", 0);
    }

    void CreateCloud()
    {
		Vector3 position = transform.position;
        float x = Random.Range(520f, 580f);
        float y = Random.Range(-400f, 400f);
        position = transform.position + transform.right * x;
        position += transform.up * y;
        position += transform.forward * 325.7866f;

        Instantiate(cloudPrefab, position, Quaternion.Euler(0, 0, 10.2195f));

		float random = Random.Range(createTime, createTime + createTime);
		Invoke("CreateCloud", random);
    }
}
