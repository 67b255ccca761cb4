/*
 * Records the device's screen size in the UID object's UID_Info, then forces a fullscreen
 * resolution. Each frame it applies the saved sound setting, and StartAudio plays the attached
 * AudioSource.
 */
using UnityEngine;
 

public class LogoCameraController : MonoBehaviour {
	
	AudioSource audioSource;
	private int _sw;
	private int _sh;

	void Awake() {
        // 디바이스 화면 해상도를 얻어온다 
        int _width = Screen.width;
        int _height = Screen.height;
        
        // 스크린 비율 16:10 (60) (0.625:1) (1.6:1)
        // 스크린 비율 16:09 (54) (0.5625) (1.7778:1)
        // 스크린 비율 16:08 (48) (0.5) (2:1)
        // 스크린 비율 05:04 (25) (0.8) (1.25:1)
        // 스크린 비율 04:03 (37) (0.75) (1.3333:1)
      
        _sw = _width;
        _sh = _height;
       	GameObject c;
		c = GameObject.Find("UID");
		     	
     	(c.GetComponent("UID_Info") as UID_Info)._sw = _sw;
     	(c.GetComponent("UID_Info") as UID_Info)._sh = _sh;
			
		// Width is cut down to a multiple of 10 and height set to six tenths of it: a width of
		// 1280 gives 128, so the result is 1280 by 768.
		int _t = _width / 10;
			

		// 16:10
		_height = _t * 6;
		_width = _t * 10;
		
		Screen.SetResolution(_width, _height, true );         	
	}
	
	// Use this for initialization
	void Start () 
	{
		audioSource = GetComponent<AudioSource>();
		
	}
		
	void Update()
	{
		// A Sound value of 1 mutes and pauses all audio; any other value, including the 0 returned
		// for a missing key, restores it.
		int s = PlayerPrefs.GetInt("Sound");
		if(s == 1)
		{
			AudioListener.volume = 0;
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.volume = 1;
			AudioListener.pause = false;
			
		}
	}
	
	public void StartAudio()
	{
		audioSource.Play();
	}
}
