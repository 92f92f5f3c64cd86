/*
 * Counts play time, shows it, and raises difficulty in steps through shared statics that the block
 * movers, the spawner and ShowSpeed read.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class ElapsedTime : MonoBehaviour
{
	[NonSerialized]
	public static float elapsedtime;
	[NonSerialized]
	public static int speed = 1;

	public virtual void Start()
	{
		// These statics outlive scene loads, so reset them here. ShowScore reads elapsedtime after
		// this scene ends. Mover2 and Mover3 blocks read Mover.speed but never reset it.
		elapsedtime = 0f;
		speed = 1;
		Mover.speed = 8;
		bool flag = Screen.width >= 1000;
		if (flag)
		{
			guiText.fontSize = 35;
		}
		bool flag2 = Screen.width >= 1900;
		if (flag2)
		{
			guiText.fontSize = 50;
		}
	}

	public virtual void Update()
	{
		float interval10 = 2.8f;
		float interval20 = 2.6f;
		float interval30 = 2.4f;
		float interval40 = 2.2f;
		float interval50 = 2f;
		elapsedtime += Time.deltaTime;
		guiText.text = "Time:" + elapsedtime.ToString("F2");
		// The thresholds are not exclusive. Every passed one runs and the last wins, so at 35 s
		// Mover.speed ends at 10, the spawn interval at 2.4 s and the shown speed at 4.
		if (elapsedtime > 10f)
		{
			Mover.speed = 8;
			CreateBlock.interval = interval10;
			speed = 2;
		}
		if (elapsedtime > 20f)
		{
			Mover.speed = 9;
			CreateBlock.interval = interval20;
			speed = 3;
		}
		if (elapsedtime > 30f)
		{
			Mover.speed = 10;
			CreateBlock.interval = interval30;
			speed = 4;
		}
		if (elapsedtime > 40f)
		{
			Mover.speed = 11;
			CreateBlock.interval = interval40;
			speed = 5;
		}
		if (elapsedtime > 50f)
		{
			Mover.speed = 12;
			CreateBlock.interval = interval50;
			speed = 6;
		}
		// Past 60 s only the block speed rises, while the spawn interval stays at 2 s.
		if (elapsedtime > 60f)
		{
			Mover.speed = 15;
			CreateBlock.interval = interval50;
			speed = 7;
		}
	}

	public virtual void Main()
	{
	}
}
