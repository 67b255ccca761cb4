/*
 * Grows gageBarObject's x scale linearly from a start value to an end value over a given time.
 * HideGageBar and ShowGageBar switch the renderers of all direct children.
 */
using UnityEngine;

public class GageBarController : MonoBehaviour {

	public GameObject gageBarObject;
	bool isStarted;
	
	float targetScale = 1.0f;
	float targetTime = 1.0f;
	float startScale = 0.0f;

	public Renderer render;
	public void StartGageBar( float _startScale, float _endScale, float _targetTime)
	{
		Vector3 newScale = gageBarObject.transform.localScale;
		newScale.x = _startScale;
		gageBarObject.transform.localScale = newScale;
		
		targetScale = _endScale;
		targetTime = _targetTime;
		startScale = _startScale;
		
		isStarted = true;
	}
	// Update is called once per frame
	void Update () {
	
		if (!isStarted)
		{
			return;
		}
		
		// 0으로 나눌 경우 버그 방지
		if(targetTime <= 0)
			targetTime = 1000.0f;
	
		Vector3 newScale = gageBarObject.transform.localScale;
		// Example: start 0, end 1 and a time of 2 s add 0.5 per second, and Min stops at the end
		// value. If the end is below the start, Min sets x to the end on the first frame and the
		// run stops.
		newScale.x += Time.deltaTime / targetTime * (targetScale - startScale);
		newScale.x = Mathf.Min(newScale.x, targetScale);
		gageBarObject.transform.localScale = newScale;
		
		if (targetScale <= newScale.x )
		{
			isStarted = false;
		}
	}

	// 게이지 바 숨기기
	public void HideGageBar() {
		for(int i = 0; i < this.transform.GetChildCount(); i++) {
			GameObject instance = this.transform.GetChild(i).gameObject;
			instance.renderer.enabled = false;
		}
	}

	// 게이지 바 보기
	public void ShowGageBar() {
		for(int i = 0; i < this.transform.GetChildCount(); i++) {
			GameObject instance = this.transform.GetChild(i).gameObject;
			instance.renderer.enabled = true;
		}
	}
}
