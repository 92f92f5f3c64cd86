using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with the example's scenes registered, empty PlayerPrefs and the
/// scripts' statics as a new game has them. Objects are built as the example builds them.
/// </summary>
public abstract class EngineTest
{
	protected const float FrameTime = 1f / 30f;

	protected EngineTest()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		Scenes.Register();
		Screen.width = 1280;
		ActionButton.touchchk = false;
		ActionButton2.touchchk = false;
		ElapsedTime.elapsedtime = 0f;
		ElapsedTime.speed = 1;
		Mover.speed = 8;
		CreateBlock.interval = 3;
	}

	protected static string Frame(params KeyCode[] keys)
	{
		return Engine.Frame(FrameTime, new Touch[0], keys);
	}

	protected static void Frames(float seconds)
	{
		for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
		{
			Frame();
		}
	}

	protected static string Touch(Vector2 point, TouchPhase phase)
	{
		return Engine.Frame(FrameTime, new[] { new Touch(point, phase) });
	}

	/// <summary>A touch on the image's centre, one frame Began, then one frame Ended; gives the level loaded.</summary>
	protected static string Tap(string image)
	{
		return Touch(Centre(image), TouchPhase.Began) ?? Touch(Centre(image), TouchPhase.Ended);
	}

	protected static Vector2 Centre(string image)
	{
		return Program.Centre(Engine.scene.First(o => o.name == image).GetComponent<GUITexture>().pixelInset);
	}

	protected static T Find<T>() where T : Component
	{
		return Engine.scene.Select(o => o.GetComponent<T>()).First(c => c != null);
	}
}
