/*
 * Shows the average frames per second in the Text component on this object, refreshed every
 * updateInterval seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class FPS : MonoBehaviour
{
	public float updateInterval;

	private float accum;

	private int frames;

	private float tasaRefresco;

	public FPS()
	{
		updateInterval = 0.5f;
	}

	public virtual void Start()
	{
		tasaRefresco = updateInterval;
	}

	public virtual void Update()
	{
		tasaRefresco = tasaRefresco - Time.deltaTime;
		// Example: 30 frames at deltaTime 0.02 with timeScale 1 sum to 1500, shown as 50.00. A
		// timeScale of 0 adds nothing, so the shown value falls to 0.00 while paused.
		accum = accum + Time.timeScale / Time.deltaTime;
		frames = frames + 1;
		if (tasaRefresco <= 0) {
			Text text = (Text)GetComponent(typeof(Text));
			text.text = RuntimeServices.op_Addition(string.Empty, (accum / frames).ToString("f2"));
		    tasaRefresco = updateInterval;
	 	    accum = 0;
	 	    frames = 0;
	 	}
	}

	public virtual void Main()
	{
	}
}
