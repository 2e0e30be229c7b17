/*
 * Counts frames and, every half second by default, recomputes frames per second from real time,
 * drawing it with two decimals from mid-screen.
 */
using System;
using UnityEngine;

[Serializable]
public class Test_FPS : MonoBehaviour
{
	public float updateInterval;
	private double lastInterval;
	private int frames;
	private float fps;
	public Test_FPS()
	{
		this.updateInterval = 0.5f;
	}

	public virtual void Start()
	{
		this.lastInterval = Time.realtimeSinceStartup;
		this.frames = 0;
	}

	public virtual void OnGUI()
	{
		GUILayout.BeginHorizontal();
		GUILayout.Space(Screen.width * 0.5f);
		GUILayout.Label(this.fps.ToString("f2"));
		GUILayout.EndHorizontal();
	}

	public virtual void Update()
	{
		this.frames++;
		float timeNow = Time.realtimeSinceStartup;
		if (timeNow > this.lastInterval + this.updateInterval)
		{
			// E.g. 32 frames over 0.52 seconds gives about 61.54; the int count is divided by a
			// double, so the division is floating point.
			this.fps = (float)(this.frames / (timeNow - this.lastInterval));
			this.frames = 0;
			this.lastInterval = timeNow;
		}
	}

}
