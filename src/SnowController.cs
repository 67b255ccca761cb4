/*
 * Moves a snowflake along its first child's negative up axis at a random speed between speed and
 * twice speed, with a random texture from types. It spins 10 degrees per second on each axis and
 * is destroyed after lifeTime seconds. The direction is fixed in Start, so the spin does not bend
 * the fall.
 */
using UnityEngine;

public class SnowController : MonoBehaviour
{
    public float speed = 20.0f;
    public float lifeTime = 120.0f;
    public Texture[] types;

    private Vector3 direction;
    private GameObject childObject;

    void Start()
    {
        childObject = transform.GetChild(0).gameObject;
        direction = -childObject.transform.up;
        Destroy(this.gameObject, lifeTime);

        childObject.renderer.material.mainTexture = types[Random.Range(0, types.Length)];
        speed = Random.Range(speed, speed * 2);
    }

    void Update()
    {
        transform.position += direction * speed * Time.deltaTime;
        transform.Rotate(Time.deltaTime * 10, Time.deltaTime * 10, Time.deltaTime * 10);
    }
}
