// Stand-in for the iTween tweening library: each tween is a component on its target that moves,
// scales or hands on a value over its time, after its delay. Easing is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float delay;
	float time;
	float elapsed;
	bool pingPong;
	Vector3 start;
	Vector3 amount;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		// An odd count drops the last key here, where iTween logs an error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static float Get(Hashtable args, string key, float defaultValue)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : defaultValue;
	}

	static iTween Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Get(args, "delay", 0f);
		tween.time = Get(args, "time", 1f);
		tween.pingPong = "pingPong".Equals(args["loopType"]);
		return tween;
	}

	/// <summary>
	/// A missing from or to defaults to 0 or 1 here, where iTween's ValueTo logs an error and
	/// starts no tween.
	/// </summary>
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "Value", args); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, "Move", args); }
	public static void MoveAdd(GameObject target, Hashtable args) { Launch(target, "Move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "Scale", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "Shake", args); }

	public static void Stop(GameObject target, string type)
	{
		foreach (iTween tween in UnityEngine.Engine.Live<iTween>())
		{
			if (tween.gameObject == target && tween.kind == type)
			{
				// Stopped at once: the tween hands on no more values this frame.
				tween.enabled = false;
				Destroy(tween);
			}
		}
	}

	void Begin()
	{
		Vector3 now = kind == "Scale" ? transform.localScale : transform.localPosition;
		start = now;
		if (kind == "Scale")
		{
			amount = new Vector3(Get(args, "x", now.x), Get(args, "y", now.y), Get(args, "z", now.z)) - now;
		}
		else
		{
			amount = new Vector3(Get(args, "x", 0f), Get(args, "y", 0f), Get(args, "z", 0f));
		}
	}

	void Update()
	{
		if (delay > 0)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (elapsed == 0) Begin();
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1f : Math.Min(elapsed / time, 1f);
		if (pingPong)
		{
			float cycle = elapsed / time % 2f;
			t = cycle <= 1f ? cycle : 2f - cycle;
		}
		if (kind == "Value")
		{
			float from = Get(args, "from", 0f);
			float to = Get(args, "to", 1f);
			gameObject.SendMessage((string)args["onupdate"], from + (to - from) * t);
		}
		else if (kind == "Scale")
		{
			transform.localScale = start + amount * t;
		}
		else if (kind == "Shake")
		{
			transform.localPosition = elapsed >= time ? start : start + amount * (float)(UnityEngine.Random.Range(-1f, 1f) * (1 - t));
		}
		else
		{
			transform.localPosition = start + amount * t;
		}
		if (!pingPong && elapsed >= time) Destroy(this);
	}
}
