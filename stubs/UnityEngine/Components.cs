// Stand-in for the Unity engine (4.x API), not the engine itself: the built-in components and
// assets that the game's scripts use. Nothing is drawn or heard; each keeps the state that the
// scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
	// Drawn in screen pixels: its transform's position is a place on the screen (0..1 each way),
	// its pixelInset the offset and size in pixels, and its localScale a part of the screen added
	// to the size about that place.
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect()
		{
			float w = Screen.width, h = Screen.height;
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * w + pixelInset.x - s.x * w / 2, p.y * h + pixelInset.y - s.y * h / 2,
				pixelInset.width + s.x * w, pixelInset.height + s.y * h);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class GUIStyle
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class ParticleEmitter : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		AudioClip current;
		bool playing;

		public bool loop;
		public float volume = 1;

		// A new clip stops what was playing, as in the engine.
		public AudioClip clip { get { return current; } set { current = value; playing = false; } }
		public bool isPlaying { get { return playing && current != null; } }
		public void Play() { playing = true; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public float speed = 1;

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }
	}

	// Orthographic, looking along +z: orthographicSize is half the height of the view in world units.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		// The camera of the active object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.AllObjects())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>()) return go.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float w = Screen.width, h = Screen.height;
			Vector3 offset = new Vector3((position.x / w - 0.5f) * 2 * orthographicSize * w / h, (position.y / h - 0.5f) * 2 * orthographicSize, 0);
			return new Ray(transform.position + offset, Vector3.forward);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	// A box about its transform's position, of the given size; rotation and scale are not counted.
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal bool Overlaps(BoxCollider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return System.Math.Abs(a.x - b.x) * 2 <= size.x + other.size.x
				&& System.Math.Abs(a.y - b.y) * 2 <= size.y + other.size.y
				&& System.Math.Abs(a.z - b.z) * 2 <= size.z + other.size.z;
		}
	}
}
