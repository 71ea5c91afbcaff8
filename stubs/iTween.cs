// A small working replacement for the iTween tweening library, written from the game's own calls,
// not the library: Hash, MoveTo (transform.position), ScaleTo (localScale) and FadeTo (the alpha of
// the object's GUITexture colour, else of its renderer's material). Each tween is a component on
// its object and runs on scaled time in its Update.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	enum Kind { Move, Scale, Fade }

	Kind kind;
	Hashtable args;
	float time, delay, elapsed;
	bool begun;
	Vector3 from, to;
	float fromAlpha, toAlpha;
	string ease;

	// Keys match without regard to case.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args); }

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number(args, "time", 1);
		tween.delay = Number(args, "delay", 0);
		// No time and no delay: the end value is set at once.
		if (tween.time <= 0 && tween.delay <= 0) tween.Advance(0);
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		Advance(Time.deltaTime);
	}

	void Advance(float seconds)
	{
		if (!enabled) return;
		elapsed += seconds;
		if (elapsed < delay) return;
		if (!begun) Begin();
		float t = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
		float e = Ease(t);
		if (kind == Kind.Move) transform.position = from + (to - from) * e;
		else if (kind == Kind.Scale) transform.localScale = from + (to - from) * e;
		else SetAlpha(fromAlpha + (toAlpha - fromAlpha) * e);
		if (t < 1) return;
		enabled = false;
		Destroy(this);
		if (args.ContainsKey("onComplete"))
		{
			GameObject target = args.ContainsKey("onCompleteTarget") ? (GameObject)args["onCompleteTarget"] : gameObject;
			target.SendMessage((string)args["onComplete"]);
		}
	}

	// A tween that begins stops the running ones of its kind on its object; an axis not named stays.
	void Begin()
	{
		begun = true;
		foreach (iTween other in GetComponents<iTween>())
		{
			if (other != this && other.begun && other.kind == kind)
			{
				other.enabled = false;
				Destroy(other);
			}
		}
		from = kind == Kind.Scale ? transform.localScale : transform.position;
		to = new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
		fromAlpha = guiTexture ? guiTexture.color.a : renderer ? renderer.material.color.a : 0;
		toAlpha = Number(args, "alpha", 0);
		ease = args.ContainsKey("easetype") ? ((string)args["easetype"]).ToLowerInvariant() : "";
	}

	void SetAlpha(float alpha)
	{
		if (guiTexture)
		{
			Color c = guiTexture.color;
			c.a = alpha;
			guiTexture.color = c;
		}
		else if (renderer)
		{
			renderer.material.color.a = alpha;
		}
	}

	float Ease(float t)
	{
		if (ease == "easeoutquint") return 1 - (float)Math.Pow(1 - t, 5);
		if (ease == "easeincubic") return t * t * t;
		return t;
	}
}
