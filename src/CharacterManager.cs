using UnityEngine;
using System;

public class CharacterManager : MonoBehaviour {

	// include the character prefabs from Project window
	public GameObject[] characterPrefabs;
	
	public float interval = 5.0F; // add interval field
	
	void Start()
	{
	    Invoke("CreateCharacter", UnityEngine.Random.Range(1.0f, interval));
	}
	
	void CreateCharacter (){
	    
	  Instantiate(characterPrefabs[UnityEngine.Random.Range(0, characterPrefabs.Length)]);
	  Invoke("CreateCharacter", UnityEngine.Random.Range(1.0f, interval));
	}

}
