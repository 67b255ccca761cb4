/*
 * When objects tagged QuestManager00 exist, replaces the current PlayerManagerC, UID and
 * QuestManager objects with their 00-tagged copies.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	void Start () 
	{
			// 파괴스크립트
		if (GameObject.FindWithTag("QuestManager00"))
		{
			Destroy(GameObject.FindWithTag("PlayerManagerC"));
			Destroy(GameObject.FindWithTag("UID"));
			Destroy(GameObject.FindWithTag("QuestManager"));
			
			// Retagging after the Destroy calls keeps those lookups from finding the copies.
			GameObject.FindWithTag("PlayerManagerC00").tag = "PlayerManagerC";
			GameObject.FindWithTag("UID00").tag = "UID";
			GameObject.FindWithTag("QuestManager00").tag = "QuestManager";
			
		}
	}
}
