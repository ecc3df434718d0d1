/*
 * Samples the frame rate every updateInterval seconds into static fields that any code can read.
 */
using UnityEngine;

/// <summary>
/// 帧率统计: 友盟上报平均帧率与最低帧率
/// </summary>
public class FPSCounter2 : MonoBehaviour
{
	public static float averageFPS;
	public static float minimumFPS;

	public float updateInterval = 1.0f;
	private float accum;
	private int frames;
	private float timeLeft;
	private float sum;
	private int samples;

	void Start()
	{
		timeLeft = updateInterval;
	}

	void Update()
	{
		timeLeft -= Time.deltaTime;
		// Adds each frame's rate: 60 frames at 1/60 s with timeScale 1 give 3600 / 60 = 60 fps.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		if (timeLeft <= 0.0f)
		{
			float fps = accum / frames;
			sum += fps;
			++samples;
			averageFPS = sum / samples;
			// The first sample sets the minimum.
			if (samples == 1 || fps < minimumFPS)
				minimumFPS = fps;
			timeLeft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
