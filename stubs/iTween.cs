// Replacement for the iTween tween library, written from the scripts' calls, not from the library:
// each tween is a component on its object that moves, turns, scales or punches it over its time,
// after its delay, then sends its oncomplete to its oncompletetarget.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInOutCirc, easeOutElastic }
	public enum LoopType { none, pingPong }

	string kind;
	Hashtable args;
	bool running;
	float waited, elapsed;
	Vector3 from, to;

	/// <summary>Names and values in turn; names are matched in any case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	/// <summary>A shake by the given amount that ends where it began.</summary>
	public static void PunchPosition(GameObject target, Hashtable args) { Launch(target, "punch", args); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			Destroy(tween);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Arg(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	Vector3 With(Vector3 v) => new Vector3(Arg("x", v.x), Arg("y", v.y), Arg("z", v.z));

	bool IsLocal => args["islocal"] is bool local && local;

	void Begin()
	{
		running = true;
		// A tween that starts ends the running tween of the same kind on its object.
		foreach (iTween other in gameObject.GetComponents<iTween>().Where(t => t != this && t.running && t.kind == kind).ToList())
			Destroy(other);
		if (kind == "move")
			from = IsLocal ? transform.localPosition : transform.position;
		else if (kind == "rotate")
			from = transform.eulerAngles;
		else if (kind == "scale")
			from = transform.localScale;
		else
			from = transform.position;
		to = kind == "punch" ? new Vector3(Arg("x", 0), Arg("y", 0), Arg("z", 0)) : With(from);
	}

	void Apply(float t)
	{
		float eased = args["easetype"] is EaseType ease && ease != EaseType.linear ? t * t * (3 - 2 * t) : t;
		Vector3 value = from + (to - from) * eased;
		if (kind == "move" && IsLocal)
			transform.localPosition = value;
		else if (kind == "move")
			transform.position = value;
		else if (kind == "rotate")
			transform.eulerAngles = value;
		else if (kind == "scale")
			transform.localScale = value;
		else
			transform.position = from + to * (float)(Math.Sin(t * Math.PI * 4) * (1 - t));
	}

	void Update()
	{
		if (!running)
		{
			waited += Time.deltaTime;
			if (waited < Arg("delay", 0))
				return;
			Begin();
		}
		elapsed += Time.deltaTime;
		float t = Math.Min(1f, elapsed / Arg("time", 1));
		Apply(t);
		if (t < 1)
			return;
		if (args["looptype"] is LoopType loop && loop == LoopType.pingPong)
		{
			(from, to) = (to, from);
			elapsed = 0;
			return;
		}
		Destroy(this);
		if (args["oncomplete"] is string done && done != "")
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(done);
	}
}
