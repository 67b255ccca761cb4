/*
 * Slides the trade ship along x at 60 units per second, rightward when MoveType is true and
 * leftward otherwise, until it passes a fixed x bound, then removes the object.
 */
using UnityEngine;


public class MoveTradeShip : MonoBehaviour {

	public bool MoveType; //true : 출항... false : 입항
    public bool MoveEnd;

	// Use this for initialization
	void Start () {
        MoveEnd = false;
	}
	
	// Update is called once per frame
	void Update () {

        // Once the bound is passed, every later frame schedules DeleteMe two seconds out, so the
        // object goes about two seconds after arrival.
        if (MoveEnd)
        {
            Invoke("DeleteMe", 2f);
        }
        else if (MoveType) //출항이라면...
        {
            if (gameObject.transform.position.x <= 4019.147f)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x + Time.deltaTime * 60, gameObject.transform.position.y, gameObject.transform.position.z);
            }
            else
            {
                MoveEnd = true;
            }
        }
        else
        {
            if (gameObject.transform.position.x >= 1579.408f)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x - Time.deltaTime * 60, gameObject.transform.position.y, gameObject.transform.position.z);
            }
            else
            {
                MoveEnd = true;
            }
        }
	}

    void DeleteMe()
    {
        Destroy(gameObject);
    }
}
