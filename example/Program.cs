// The engine's part in the example: registers the four scenes, loads the title and plays the game
// from input lines on standard input (see README), printing what changed on screen after each line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	private const float FrameTime = 1f / 30f;
	private static readonly Dictionary<object, string> shown = new Dictionary<object, string>();
	private static bool loaded;

	public static void Main()
	{
		Screen.width = 1280;
		Scenes.Register();
		Engine.Load("title");
		Console.WriteLine("scene title");
		Frame();
		Show();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words.FirstOrDefault())
			{
				case "tap":
					GUITexture image = Engine.scene.FirstOrDefault(o => o.name == words[1])?.GetComponent<GUITexture>();
					if (image == null)
					{
						Console.WriteLine("no image " + words[1]);
						break;
					}
					Tap(Centre(image.pixelInset));
					break;
				case "touch":
					Tap(new Vector2(Number(words[1]), Number(words[2])));
					break;
				case "key":
					Frame(null, Enum.Parse<KeyCode>(words[1]));
					Frame();
					break;
				case "wait":
					for (int i = (int)Math.Round(Number(words[1]) / FrameTime); i > 0; i--)
					{
						Frame();
					}
					break;
				case "hit":
					Hit();
					break;
				default:
					Console.WriteLine("unknown line, skipped");
					break;
			}
			if (loaded)
			{
				// A scene that loaded on the line's last frame starts before it is shown.
				Frame();
			}
			Show();
		}
	}

	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	public static Vector2 Centre(Rect rect)
	{
		return new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	private static void Tap(Vector2 point)
	{
		Frame(new[] { new Touch(point, TouchPhase.Began) });
		Frame(new[] { new Touch(point, TouchPhase.Ended) });
	}

	/// <summary>The physics stand-in: the block nearest the runner touches it.</summary>
	private static void Hit()
	{
		GameObject runner = Engine.scene.FirstOrDefault(o => o.name == "runner");
		GameObject block = Engine.scene.Where(o => o.name.EndsWith("block")).OrderBy(o => Math.Abs(o.transform.position.z - runner.transform.position.z)).FirstOrDefault();
		if (block == null)
		{
			Console.WriteLine("no block on screen");
			return;
		}
		block.SendMessage("OnCollisionEnter", new Collision());
		Frame();
	}

	/// <summary>Runs one frame and prints the sounds that started, the links opened and the scene loaded.</summary>
	private static void Frame(Touch[] touches = null, params KeyCode[] keys)
	{
		if (Engine.quit)
		{
			return;
		}
		string level = Engine.Frame(FrameTime, touches ?? new Touch[0], keys);
		loaded = level != null;
		Engine.played.ForEach(clip => Console.WriteLine("sound " + clip.name));
		Engine.openedURLs.ForEach(url => Console.WriteLine("link " + url));
		Engine.played.Clear();
		Engine.openedURLs.Clear();
		if (level != null)
		{
			Console.WriteLine("scene " + level);
		}
		if (Engine.quit)
		{
			Console.WriteLine("quit");
		}
	}

	/// <summary>Prints each text, icon and block that changed since the last line.</summary>
	private static void Show()
	{
		foreach (GameObject o in Engine.scene)
		{
			GUIText text = o.GetComponent<GUIText>();
			GUITexture image = o.GetComponent<GUITexture>();
			if (text != null)
			{
				Changed(text, "text " + o.name + " (size " + text.fontSize + "): " + text.text);
			}
			if (image != null)
			{
				Changed(image, "icon " + o.name + ": " + image.texture.name);
			}
			if (o.name.EndsWith("block"))
			{
				GameObject part = Engine.scene.FirstOrDefault(c => c.transform.parent == o.transform && c.active);
				Changed(o, string.Format(CultureInfo.InvariantCulture, "block {0}: height {1:F2}, z {2:F2}", o.name, o.transform.position.y, o.transform.position.z)
					+ (part == null ? "" : string.Format(CultureInfo.InvariantCulture, "; {0} shows at scale {1:F2}", part.name, part.transform.localScale.x)));
			}
		}
	}

	private static void Changed(object key, string now)
	{
		if (!shown.TryGetValue(key, out string before) || before != now)
		{
			shown[key] = now;
			Console.WriteLine(now);
		}
	}
}
