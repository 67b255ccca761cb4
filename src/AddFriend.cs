/*
 * Adds another player as a friend through the server, using the address and local player id read
 * from the UID object at Start. A click fires an asynchronous request whose reply is only logged,
 * hides the button, flags the player manager, spawns a confirmation prefab and may mark a quest.
 * AddFriendWarning sends the same request synchronously.
 */
using UnityEngine;
using System.Collections;

public class AddFriend : MonoBehaviour 
{
	
	public string dayId;
	public string friendId;
	
	private UID_Info uidManager;
	private QuestManager qm; 
	
	public GameObject friendAddPrefab;
	
	private PlayerManagerC pmc;
	public bool activeButton = true;
	
	void Start ()
	{
		
		GameObject uidObject = GameObject.Find("UID");
		uidManager = uidObject.GetComponent<UID_Info>();
		dayId = uidManager.dayId;
		
		pmc = GameObject.Find("PlayerManagerC").GetComponent<PlayerManagerC>();
	}
	
	void Update(){
		if( !activeButton ) 
			this.gameObject.active = false;
	}
	
	public void ClickButton()
	{	
		// The other player's id goes in day_id and the local id goes in friend_id.
		string query = uidManager.url + "friend_add.php?day_id=" + friendId + "&friend_id=" + dayId + "&mode=add";
		
		WWW www = new WWW( query );
		// Run on the player manager because this object is deactivated below, and coroutines stop
		// on an inactive object.
		pmc.StartCoroutine( WaitingForAddFriend( www ) );
			
		this.gameObject.active = false;
		activeButton = false;
		
		pmc.q_add_friend = true;
		Instantiate(friendAddPrefab);
		
		if(GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>().currentQuestId == "MQ_011"){
			GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>().isFriendAdd = true;
		}
		
	}//End_ClickButton()
	
	IEnumerator WaitingForAddFriend( WWW www )
	{
		yield return www;
		
		if (www.error != null)
		{
			Debug.Log( "Add friend error : " + www.error );
		}
		else
		{
			Debug.Log( "Add friend Response : " + www.text );
		}
		
		www.Dispose();
	}
	
	
	public void AddFriendWarning()
	{
		string query = uidManager.url + "friend_add.php?day_id=" + friendId + "&friend_id=" + dayId + "&mode=add";
		
		System.Net.WebRequest request = System.Net.WebRequest.Create(query);
		
		// Blocks the frame until the server answers; a failed request throws here rather than
		// being logged.
		System.Net.WebResponse response = request.GetResponse();

		System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream());

		string HTMLData = reader.ReadToEnd();
		reader.Close();
		response.Close();

		Debug.Log(HTMLData);
		
		this.gameObject.active = false;
	}
	
	
	
	
}
