/*
 * Loads the profile picture for the id in picUrl from the Facebook Graph picture endpoint and puts
 * it on gtexture's material. Nothing is loaded when picUrl is null or empty.
 */
using UnityEngine;
using System.Collections;

public class FriendPic : MonoBehaviour {

	private SearchFriends buttonFriendSearch;
	private WWW www;
	public GUITexture guitexture;
	public GameObject gtexture;
	public string picUrl;

	void Start () {
		StartCoroutine(getImg(picUrl));
	}
	
	public IEnumerator getImg(string url) {

		
		
		if(url == null || url == string.Empty)
		{
			yield break;
		}
		
		www = new WWW ("https://graph.facebook.com/" + url + "/picture"); 
	
		yield return www; 
		
			// A body longer than three characters that starts with "GIF" leaves the texture
			// unchanged. Any other body is applied, including one of three characters or fewer.
			if(www.text.Length>3)
			{
				if(www.text.Substring(0,3) == "GIF")
				{
					
				}
				else
				{
					gtexture.renderer.material.mainTexture = www.texture;
				}
			}
			else
			{
				gtexture.renderer.material.mainTexture = www.texture;
			}
			www.Dispose();
		
   }
}
