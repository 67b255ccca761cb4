/*
 * Moves a cloud along its first child's negative right axis. In Start it picks a speed between
 * speed and twice speed and a random texture from types, which must not be empty. The cloud is
 * destroyed after lifeTime seconds.
 */
using UnityEngine;

public class CloudController : MonoBehaviour
{
    public float speed = 20.0f;
    public float lifeTime = 120.0f;
    public Texture[] types;

    private Vector3 direction;
    private GameObject childObject;

    void Start()
    {
        childObject = transform.GetChild(0).gameObject;
        direction = -childObject.transform.right;
        Destroy(this.gameObject, lifeTime);

        childObject.renderer.material.mainTexture = types[Random.Range(0, types.Length)];
        speed = Random.Range(speed, speed * 2);
    }

    void Update()
    {
        transform.position += direction * speed * Time.deltaTime;
    }
}
