// Stand-in for iTween, a Unity tweening library that no registry serves: a small working
// replacement for the calls src/ makes. Each tween is a behaviour on the moved object that eases one
// number from its value now to the target over "time" seconds after "delay".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	float from, to, begin, time;
	string ease;
	Action<float> apply;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	// Moves the axes it is given, "x" and "y", of the object's position.
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		if (args.Contains("x")) Add(target, args, "x", t.position.x, v => t.position = new Vector3(v, t.position.y, t.position.z));
		if (args.Contains("y")) Add(target, args, "y", t.position.y, v => t.position = new Vector3(t.position.x, v, t.position.z));
	}

	// Fades the alpha of the object's GUITexture colour to "alpha".
	public static void FadeTo(GameObject target, Hashtable args)
	{
		GUITexture g = target.guiTexture;
		Add(target, args, "alpha", g.color.a, v => g.color = new Color(g.color.r, g.color.g, g.color.b, v));
	}

	static void Add(GameObject target, Hashtable args, string key, float from, Action<float> apply)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = from;
		tween.to = Number(args, key, from);
		tween.time = Number(args, "time", 1);
		tween.begin = Time.time + Number(args, "delay", 0);
		tween.ease = ("" + args["easetype"]).ToLowerInvariant();
		tween.apply = apply;
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	// easeInCubic, easeOutElastic, else easeOutExpo.
	static float Eased(string ease, float t)
	{
		if (t >= 1) return 1;
		if (ease == "easeincubic") return t * t * t;
		if (ease == "easeoutelastic") return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - .075) * 2 * Math.PI / .3) + 1);
		return (float)(1 - Math.Pow(2, -10 * t));
	}

	void Update()
	{
		if (Time.time < begin) return;
		float t = time > 0 ? Math.Min(1, (Time.time - begin) / time) : 1;
		apply(from + (to - from) * Eased(ease, t));
		if (t >= 1) enabled = false;
	}
}
