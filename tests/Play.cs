using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is global, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a new run of the program would: nothing saved, time running, the scripts'
/// statics at their first values. Input goes through the example's typed commands.
/// </summary>
public abstract class Play
{
	static Play()
	{
		Scenes.Register();
	}

	protected Play(string scene)
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Random.seed = 7;
		LoopTrackCs.isStart = true;
		Booster.checkRayCast = true;
		characterSelTween.charSelected = string.Empty;
		Engine.SetTilt(0);
		Engine.Errors = 0;
		Engine.Load(scene);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Program.Run(line);
		Assert.Equal(0, Engine.Errors);
	}

	protected static void Wait(float seconds)
	{
		Run("wait " + seconds.ToString(CultureInfo.InvariantCulture));
	}

	protected static GameObject Find(string name)
	{
		return Engine.Find(name);
	}

	protected static Vector3 At(string name)
	{
		return Find(name).transform.position;
	}

	// What the program writes while the action runs.
	protected static string Printed(System.Action action)
	{
		StringWriter output = new StringWriter();
		TextWriter console = System.Console.Out;
		System.Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			System.Console.SetOut(console);
		}
		return output.ToString();
	}

	// A tap on the middle of a GUI texture as it stands on the screen now.
	protected static void Tap(string name)
	{
		Rect r = Find(name).guiTexture.GetScreenRect();
		Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", r.x + r.width / 2, r.y + r.height / 2));
	}
}
