/*
 * Shows two logos for 1.7 s each, then the loading images, and starts loading the "Level" scene
 * asynchronously; each step is scheduled with Invoke from the one before, while Update keeps
 * setting Screen.sleepTimeout to 0.
 */
using UnityEngine;

public class Title : MonoBehaviour
{
	public GameObject loading_icon;
	public GameObject loading_01;	
	public GameObject logo_Yz;
	public GameObject logo_LG;

	void Start ()
	{
		logoYzIamge();
	}

	void Update ()
	{
		Screen.sleepTimeout = 0;
	}
	
	private void logoYzIamge()
	{
		GameObject _logoYz = Instantiate(logo_Yz) as GameObject;
		Destroy(_logoYz,1.7f);
		Invoke("logoLGIamge", 1.7f);
	}
	
	private void logoLGIamge()
	{
		GameObject _logoLG = Instantiate(logo_LG) as GameObject;
		Invoke("loadingIamge01", 1.7f);
		Destroy(_logoLG,1.7f);
	}
	
	private void loadingIamge01()
	{
		GameObject _loading01 = Instantiate(loading_01) as GameObject;
		GameObject _loadingImg = Instantiate(loading_icon) as GameObject;
		
		Application.LoadLevelAsync("Level");
	}
}
