// The engine player's part: registers the scenes and assets (Scenes.cs), loads the first scene,
// then runs frames from commands typed one a line on standard input, until "quit" or the end of it.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public const float FrameTime = 1f / 60;
	const int DragFrames = 10;

	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.Load(args.Length > 0 ? args[0] : "Menu");
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit"; )
			Run(line);
	}

	// One typed command: tap X Y, down X Y, up X Y, drag X1 Y1 X2 Y2, tilt A, wait S, load NAME,
	// show NAME. Screen pixels count from the bottom left.
	public static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		float[] n = new float[words.Length - 1];
		bool numbers = true;
		for (int i = 1; i < words.Length; i++)
			numbers &= float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i - 1]);
		string command = words[0] + "/" + (numbers ? n.Length : -1);
		if (command == "tap/2") { Pointer(n[0], n[1], true); Pointer(n[0], n[1], false); }
		else if (command == "down/2") Pointer(n[0], n[1], true);
		else if (command == "up/2") Pointer(n[0], n[1], false);
		else if (command == "drag/4")
		{
			for (int i = 0; i < DragFrames; i++)
				Pointer(n[0] + (n[2] - n[0]) * i / DragFrames, n[1] + (n[3] - n[1]) * i / DragFrames, true);
			Pointer(n[2], n[3], false);
		}
		else if (command == "tilt/1") Engine.SetTilt(n[0]);
		else if (command == "wait/1")
			for (int i = 0; i < Math.Round(n[0] / FrameTime); i++) Engine.Frame(FrameTime);
		else if (words[0] == "load" && words.Length == 2) Engine.Load(words[1]);
		else if (words[0] == "show" && words.Length == 2) Show(words[1]);
		else Console.WriteLine("Not a command: " + line.Trim());
	}

	static void Pointer(float x, float y, bool held)
	{
		Engine.SetPointer(x, y, held);
		Engine.Frame(FrameTime);
	}

	static void Show(string name)
	{
		GameObject go = Engine.Find(name);
		if (!go)
		{
			Console.WriteLine("No object named " + name);
			return;
		}
		string text = name + ": active " + go.activeInHierarchy + ", position " + go.transform.position + ", scale " + go.transform.localScale;
		if (go.guiTexture)
			text += ", screen rect " + go.guiTexture.GetScreenRect() + ", alpha " + go.guiTexture.color.a.ToString("0.##", CultureInfo.InvariantCulture);
		if (go.guiText) text += ", text \"" + go.guiText.text + "\"";
		Console.WriteLine(text);
	}
}
