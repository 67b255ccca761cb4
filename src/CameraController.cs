/*
 * Drives an orthographic camera from touch input: one finger drags the view across a bounded map,
 * lifting it lets the last drag step coast and fade, and two fingers pinch to zoom. Update calls
 * checkCamera, which copies the local position into the shared position field before moveCamera
 * adds its steps to it. Drag and coast steps pass through the same rectangle clamp. Pinch changes
 * go to targetZoomFactor, which a SmoothDamp at the end of moveCamera eases the camera toward each
 * frame.
 */
using UnityEngine;

public class CameraController : MonoBehaviour { 
	
	public float[] zoomFactor = new float[3];
    public float zoomSmoothTime = 0.5f;
    public int currentZoomFactorIndex = 0;
    private float currentVelocity;
    /// <summary>
    /// Orthographic size the camera eases toward; it starts at the camera's own size and is
    /// overwritten on each pinch frame.
    /// </summary>
    private float targetZoomFactor;
    public float panningSpeed = 5f;
	
    private float f_X;
    private float f_Y;
    private float f_Z;
    
    Vector3 position;

    Ray ray = new Ray();
    RaycastHit hitInfo = new RaycastHit();
    bool moveEnable;
	bool panelEnable;
    
    private RaycastHit[] hitInfos = new RaycastHit[1];
    
    public AudioListener audioListener;
    AudioSource audioSource;
    
    bool mapScroll;
    /// <summary>
    /// Frame number of the last coast step, so AfterMapScroll moves the view at most once per frame
    /// even though moveCamera calls it twice.
    /// </summary>
    int lastScrollFrame = -1;
    /// <summary>
    /// Last drag step after clamping; AfterMapScroll shrinks it each frame to make the view coast.
    /// </summary>
    Vector3 temp_right;
    Vector3 temp_up;
    
    float zoomsize;
    /// <summary>
    /// Touches kept from the last pinch frame; once either has ended, the next frame zeroes the
    /// drag axis.
    /// </summary>
    Touch Touch1;
    Touch Touch2;
    Vector2 _MouseAxis;
    int _sw;
	int _sh;

    Vector3 right;
    Vector3 up;
    float limitX;
    float limitY;
    
    void Awake()
    {
        int width = Screen.width;
        int height = Screen.height;

        // Rounds the width down to a multiple of ten and sets a 10:6 full screen, e.g. 1925 wide
        // gives unit 192 and 1920 by 1152.
        int unit = width / 10;
        height = unit * 6;
        width = unit * 10;

        Screen.SetResolution(width, height, true);
    }

	
	// Use this for initialization
	void Start () {
        GameObject ex_uid = GameObject.Find("UID");
        UID_Info uid_info = ex_uid.GetComponent<UID_Info>();
		_sw= uid_info._sw;
		_sh = uid_info._sh;

        audioSource = GetComponent<AudioSource>();
		targetZoomFactor = Camera.mainCamera.orthographicSize;
        
        // A stored Sound value of 1 mutes and pauses all audio; any other value, including an
        // unset key, turns it on.
        int sound = PlayerPrefs.GetInt("Sound");
        if (sound == 1)
        {
            AudioListener.volume = 0;
            audioSource.enabled = false;
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.volume = 1;
            audioSource.enabled = true;
            AudioListener.pause = false;
        }
	}
	
	// Update is called once per frame
	void Update () {        
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        checkCamera();
	}

    public void checkCamera()
    {
        // Fresh copy each frame, so the drag and coast steps below always build on the camera's
        // current place.
        position = transform.localPosition;

        RaycastHit hit = new RaycastHit();
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Physics.Raycast(ray, out hit);
        moveCamera();
         
    }
	
    public void moveCamera()
    {
		// Right after a pinch finger lifts, this frame's drag axis is zeroed and, when a touch is
		// present, both stored touches are reset from the first current touch.
		if(Touch1.phase == TouchPhase.Ended || Touch2.phase == TouchPhase.Ended)
		{			
			_MouseAxis = new Vector2(0.0f, 0.0f);
			if(Input.touchCount > 0)
			{
				Touch1 = Input.GetTouch(0);
				Touch2 = Input.GetTouch(0);
			}
			
		}
		else{
        	_MouseAxis = new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));	
		}
		
		
        if(Input.touchCount == 1)
        {	
			// On touch down, decides whether this drag may pan: a hit on the GUI or FriendGUI
			// layer through GuiCamera, or on a preview or SelectSea object through the main
			// camera, blocks it until the next touch.
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				moveEnable = true;
				panelEnable = true;
				
				Camera[] camera = Camera.allCameras;

				
				foreach(Camera eachCameras in camera){
					if(eachCameras.gameObject.name == "GuiCamera")
					{
	                    ray = eachCameras.ScreenPointToRay(Input.mousePosition);
	                    hitInfos = Physics.RaycastAll(ray);
						panelEnable = true;
			
						foreach (RaycastHit hit in hitInfos)
						{
							if((hit.transform).gameObject.layer == LayerMask.NameToLayer("GUI") || (hit.transform).gameObject.layer == LayerMask.NameToLayer("FriendGUI"))
							{
								panelEnable = false;
								break;
							}
						}
					}
					else{
						continue;
					}
					// Stops after the first camera named GuiCamera; other cameras are passed over
					// by the continue above.
					break;
				}
				
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                hitInfos = Physics.RaycastAll(ray);
	
				foreach (RaycastHit hit in hitInfos)
				{
					if(hit.transform.tag == "preview" || hit.transform.tag == "SelectSea")
					{
						moveEnable = false;
						break;
					}
				}
			}
			
			// 선택된 SEA가 없을 때만 동작.
			if(moveEnable && panelEnable)
			{
				// Movements with a squared axis length of 0.5 or less are ignored.
				if(Input.GetTouch(0).phase == TouchPhase.Moved && _MouseAxis.sqrMagnitude > 0.5f)
	            {        
					// A wider view pans faster: size 200 with panningSpeed 5 gives 10, so the step
					// below is scaled by 11.
					float zoom_Power = Camera.mainCamera.orthographicSize / 100 * panningSpeed;
					
					// Wider screens use a smaller factor. E.g. Mouse X of 2 on a 1280-wide screen
					// takes the 0.12 branch: right.x = -2 * 5 * 0.12 * 11 = -13.2, moving the
					// camera against the drag.
					if(_sw > 1920)
					{
                        right = new Vector3(-_MouseAxis.x * panningSpeed * 0.08f * (zoom_Power+1), 0f, 0f);
                        up = new Vector3(0f, -_MouseAxis.y * panningSpeed * 0.08f * (zoom_Power+1), 0f);

                        limitX = position.x + right.x;
                        limitY = position.y + up.y;
					}
					else if(_sw > 1280)
					{
						right = new Vector3(-_MouseAxis.x * panningSpeed * 0.1f * (zoom_Power+1), 0f, 0f);
                        up = new Vector3(0f, -_MouseAxis.y * panningSpeed * 0.1f * (zoom_Power+1), 0f);
						
                        limitX = position.x + right.x;
                        limitY = position.y + up.y;
					}
					else if(_sw > 800)
					{
						right = new Vector3(-_MouseAxis.x * panningSpeed * 0.12f * (zoom_Power+1), 0f, 0f);
                        up = new Vector3(0f, -_MouseAxis.y * panningSpeed * 0.12f * (zoom_Power+1), 0f);
						
                        limitX = position.x + right.x;
                        limitY = position.y + up.y;
					}
					else
					{
						right = new Vector3(-_MouseAxis.x * panningSpeed * 0.16f * (zoom_Power+1), 0f, 0f);
                        up = new Vector3(0f, -_MouseAxis.y * panningSpeed * 0.16f * (zoom_Power+1), 0f);
						
                        limitX = position.x + right.x;
                        limitY = position.y + up.y;
					}

                    // Trims the step so the camera stops exactly on the edge of x -1258..1355 and
                    // y -552..990; e.g. x 1350 with step 13.2 is cut to step 5, landing on 1355.
                    if (limitX > 1355)
                    {
                        right.x -= limitX - 1355;
                    }
                    if (limitX < -1258)
                    {
                        right.x += -1258 - limitX; 
                    }
                    if (limitY > 990)
                    {
                        up.y -= limitY - 990;
                    }
                    if (limitY < -552)
                    {
                        up.y += -552 - limitY;
                    }
					
                    temp_right = right;
                    temp_up = up;
					
                    position += right;
                    position += up;
					
                    transform.localPosition = position;
					
	            }
			}
			
	    	if(Input.GetTouch(0).phase == TouchPhase.Ended)
    		{
    			mapScroll = true;
    			moveEnable = false;
    		}
			
        }
		// Coasting ends once both step components fall inside plus or minus 0.1.
		if(mapScroll)
		{	
			AfterMapScroll();
			if(temp_right.x < 0.1 && temp_right.x > -0.1 && temp_up.y > -0.1 && temp_up.y < 0.1)
			{
				mapScroll = false;
			}
		}

        if (Input.touchCount == 2)
        {
            zoomsize = Camera.mainCamera.orthographicSize;
            Touch1 = Input.GetTouch(0);
            Touch2 = Input.GetTouch(1);

            Vector2 Touch1Pos = Touch1.position - Touch2.position;
            // Finger separation in the previous frame, rebuilt from each touch's deltaPosition;
            // comparing it with the current separation tells spreading from pinching.
            Vector2 Touch2Pos = (Touch1.position - Touch1.deltaPosition) - (Touch2.position - Touch2.deltaPosition);

            float Magnitude = Touch1Pos.magnitude - Touch2Pos.magnitude;

            float maxValue = 100;
            float minValue = 300;

            // A change of 2 pixels or less is ignored. Pinching grows the size to zoom out and
            // spreading shrinks it, by zoomSmoothTime * deltaTime per frame, e.g. 0.5 * 0.016 =
            // 0.008.
            if (Magnitude < -2)
            {
                zoomsize += zoomSmoothTime * Time.deltaTime;
            }

            if (Magnitude > 2)
            {
                zoomsize -= zoomSmoothTime * Time.deltaTime;
            }
            
            // Despite the names, maxValue is the lower bound and minValue the upper bound, so the
            // size stays within 100..300.
            if(zoomsize < maxValue)
            {
                zoomsize += (maxValue - zoomsize);
            }

            if (zoomsize > minValue)
            {
                zoomsize -= (zoomsize - minValue);
            }

            Camera.mainCamera.orthographicSize = zoomsize;
            // Setting the target too keeps the SmoothDamp below from pulling the size back.
            targetZoomFactor = zoomsize;
        }

		// Second coasting pass; the frame check in AfterMapScroll makes it do nothing if the first
		// pass already ran this frame.
		if(mapScroll)
		{	
			AfterMapScroll();
			if(temp_right.x < 0.1 && temp_right.x > -0.1 && temp_up.y > -0.1 && temp_up.y < 0.1)
			{
				mapScroll = false;
			}
		}

        // Eases the size toward the target over about zoomSmoothTime seconds, carrying
        // currentVelocity between frames.
        Camera.mainCamera.orthographicSize = Mathf.SmoothDamp(Camera.mainCamera.orthographicSize, targetZoomFactor,ref currentVelocity, zoomSmoothTime);
    }
    
    void AfterMapScroll()
	{
            if(lastScrollFrame == Time.frameCount)
            {
                return;
            }
            lastScrollFrame = Time.frameCount;

            // Each component larger than 0.1 loses a third per frame, e.g. 13.2, 8.8, 5.87; a
            // smaller one is left as it is but is still applied.
            if(temp_right.x > 0.1 || temp_right.x < -0.1){
                temp_right -= (temp_right/ 3);

            }

            if(temp_up.y > 0.1 || temp_up.y < -0.1){
                
                temp_up -= (temp_up/ 3);

            }
            
            // Same bounds clamp as a drag, applied to the decayed step.
            float addX = position.x + temp_right.x;
            float addY = position.y + temp_up.y;
            
            if (addX > 1355)
            {
                temp_right.x -= addX - 1355;
            }
            if (addX < -1258)
            {
                temp_right.x += -1258 - addX; 
            }
            if (addY > 990)
            {
                temp_up.y -= addY - 990;
            }
            if (addY < -552)
            {
                temp_up.y += -552 - addY;
            }
            position += temp_right;
            position += temp_up;

            transform.localPosition = position;
	}
}
