/*
 * Measures time since construction or Reset against scale: elapsed in seconds, normalized as a
 * fraction of scale, and up once strictly more than scale seconds have passed.
 */
using UnityEngine;

public struct Timekeeper
{
	public float startTime;
	public float scale;

	public Timekeeper(float scale)
	{
		startTime = Time.time;
		this.scale = scale;
	}

	public float elapsed
	{
		get
		{
			return Time.time - startTime;
		}
	}

	public float normalized
	{
		get
		{
			return (Time.time - startTime)/scale;
		}
	}

	public bool up
	{
		get
		{
		    return Time.time - startTime > scale;
		}
	}

	public void Reset()
	{
		startTime = Time.time;
	}
}
