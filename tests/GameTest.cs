using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins from empty PlayerPrefs, a fresh scene with a camera at the origin, no touches,
/// timeScale 1, a 640 x 1024 screen and timer's statics cleared.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("test");
		Input.touches = new Touch[0];
		Time.timeScale = 1;
		Screen.width = 640;
		Screen.height = 1024;
		timer.passnumber = 0;
		timer.addtime = 0;
		timer.setfailscene = false;
		new GameObject("camera").AddComponent<Camera>();
	}

	// An object holding T, named, tagged and placed as a scene would.
	protected static T Make<T>(string name = "test", string tag = "Untagged", float x = 0, float y = 0) where T : Component
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0);
		return go.AddComponent<T>();
	}

	protected static void Run(float seconds)
	{
		for (float t = 0.02f; t < seconds + 0.01f; t += 0.02f)
			Engine.Step(0.02f);
	}

	// One touch at the world point x, y, moved by dx, dy pixels.
	protected static void Touch(TouchPhase phase, float x, float y, float dx = 0, float dy = 0)
	{
		Input.touches = new[] { new Touch { phase = phase, position = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)), deltaPosition = new Vector2(dx, dy) } };
	}

	// What the scripts write to the console while run runs.
	protected static string Log(Action run)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			run();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}
}
