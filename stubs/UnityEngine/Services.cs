// Stand-in for the Unity engine (4.x API), not the engine itself: the static services that the
// game's scripts call (input, time, screen, levels, saved settings, assets, random numbers, log,
// physics). The host sets the screen and the input through Engine.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static bool held, wasHeld;

		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }

		// Down only on the frame of the press, up only on the frame of the release.
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		// At the end of the frame the scene is emptied and the named one built.
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }
	}

	// Kept in memory for the run of the process.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Resources
	{
		// An asset that the host registered under this name, else null.
		public static Object Load(string path) { Object asset; return Engine.assets.TryGetValue(path, out asset) ? asset : null; }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		static int seedValue;

		public static int seed { get { return seedValue; } set { seedValue = value; generator = new System.Random(value); } }

		// The maximum is excluded.
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Physics
	{
		// The nearest active box collider that a ray straight ahead (+z) passes through.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (BoxCollider c in Engine.ActiveColliders())
			{
				Vector3 p = c.transform.position;
				float near = p.z - c.size.z / 2 - ray.origin.z;
				if (Math.Abs(ray.origin.x - p.x) * 2 <= c.size.x && Math.Abs(ray.origin.y - p.y) * 2 <= c.size.y
					&& p.z + c.size.z / 2 >= ray.origin.z && Math.Max(near, 0) < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = Math.Max(near, 0) };
			}
			return hitInfo.collider != null;
		}
	}
}
