/*
 * Runs the same countdown as Timer but in LateUpdate, writing only hh:mm:ss to the SpriteText,
 * with no prefix and no colour setup.
 */
using UnityEngine;
using System.Text;

public class TimerText : MonoBehaviour
{
	public float time;
	public SpriteText textMesh;
	public Color textColor;
	private int hour, minute, second;
	private float startTime;
	private StringBuilder sb;
	
	public float currentTime;
	
	public string prefixString = string.Empty;
	
	// Use this for initialization
	void Start () 
	{
		startTime = Time.realtimeSinceStartup;
		sb = new StringBuilder();
	}
	
	// Update is called once per frame
	void LateUpdate () 
	{
		sb.Remove(0, sb.Length);
		if(time <= 0) {
			return;
		}
		
		float diffTime = Time.realtimeSinceStartup - startTime;
		// Clamped at zero, so the display stops at 00:00:00 once the elapsed real time exceeds
		// time.
		currentTime = Mathf.Max(0f, time - diffTime);
		
		hour = (int)(currentTime / 3600);
		minute = (int) ((currentTime % 3600) / 60);
		second = (int) ((currentTime % 60));
		
		
		sb.AppendFormat("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
		
		textMesh.Text = sb.ToString();
		
		sb.Remove(0, sb.Length);
	}
	
	/// <summary>
	/// Changes only the total; the countdown still measures from Start, so setting 60 after 10
	/// seconds shows 00:00:50.
	/// </summary>
	public void SetTime(float _time) 
	{
		time = _time;
	}
	
	public void SetPrefix(string _prefix)
	{
		prefixString = _prefix;
	}
}
