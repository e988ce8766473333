/*
 * Measures game-time seconds since RestartTimer; before any restart it counts from zero.
 */
using UnityEngine;

public class Timer {
	float BeginingTime;

	public void RestartTimer()
	{
		BeginingTime = Time.time;
	}
	
	public float GetTimer()
	{
		return Time.time - BeginingTime;
	}
	
	public bool TimerExcededTime(float value)
	{
		if ((Time.time - BeginingTime) > value)
		{
			return true;
		}
		
		return false;
	}
}
