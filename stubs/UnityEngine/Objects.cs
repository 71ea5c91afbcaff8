// Stand-in for the Unity engine (4.x API), not the engine itself: objects, components, the
// transform hierarchy and MonoBehaviour, with only the members that the game's scripts call.
// The frame loop that drives them is in Engine.cs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in the engine, a destroyed object is false in an if, like null.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static Object Instantiate(Object original)
		{
			GameObject go = (GameObject)original;
			return Instantiate(go, go.transform.position, go.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Engine.Clone((GameObject)original, null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		// The object goes at the end of the frame, as in the engine.
		public static void Destroy(Object obj)
		{
			if (obj) Engine.toDestroy.Add(obj);
		}

	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool asset;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Engine.Attach(c, this);
			Engine.AwakeAdded();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)c;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.FindAll(c => c is T && !c.destroyed).ConvertAll(c => (T)c).ToArray();
		}

		// Calls the named method on every script of this object, private ones too.
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
				Engine.Call(b, methodName);
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		// An active object of the loaded scene with this name, else null.
		public static GameObject Find(string name)
		{
			return Engine.AllObjects().Find(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	// Positions add up along the parents; rotation and scale do not carry to the children.
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Keeps the world position, as the engine does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else if (!gameObject.asset) Engine.roots.Add(gameObject);
				position = world;
			}
		}

		public int GetChildCount() { return children.Count; }
		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		// Calls the named method after the given seconds of scaled time, even while the object is
		// inactive, until the object is destroyed or CancelInvoke drops it.
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Engine.now + time });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(p => p.owner == this && p.method == methodName);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName));
		}

		// Runs to the first yield at once; a WaitForSeconds resumes it after that much scaled time.
		// It ends when its object is destroyed or made inactive.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (Engine.Step(c)) Engine.coroutines.Add(c);
			return c;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double due;
		internal int frame;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
