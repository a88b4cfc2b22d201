// A small replacement for the iTween tween library, written for this project from its callers.
using System;
using System.Collections;
using UnityEngine;

/// Tweens an object's position, scale, rotation or alpha. One component per object holds one tween
/// of each kind; a newer tween of a kind replaces the older one. Runs on scaled time.
public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only these nine curves exist in this stub; iTween's EaseType has many more, such as spring
	/// and easeOutBounce.
	/// </summary>
	public enum EaseType { linear, easeInOutQuad, easeOutElastic, easeOutSine, easeInCubic, easeOutQuint, easeInExpo, easeOutExpo, easeInOutQuint }

	enum Kind { Move, Scale, Rotate, Fade }

	class Tween
	{
		public Kind kind;
		public bool local, started;
		public bool[] given = new bool[3];
		public float[] from, to = new float[3];
		public float time, delay, elapsed;
		public EaseType ease;
	}

	readonly Tween[] tweens = new Tween[4];

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }

	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade); }

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		var tween = new Tween {
			kind = kind,
			local = args.ContainsKey("islocal") && Convert.ToBoolean(args["islocal"]),
			time = Number(args, "time", 1f),
			delay = Number(args, "delay", 0f),
			ease = ParseEase(args["easetype"])
		};
		// Only the x, y, z or alpha keys are read. iTween's position and amount keys, and
		// callbacks such as oncomplete, are ignored in this stub.
		string[] keys = kind == Kind.Fade ? new[] { "alpha" } : new[] { "x", "y", "z" };
		for (int i = 0; i < keys.Length; i++)
		{
			tween.given[i] = args.ContainsKey(keys[i]);
			tween.to[i] = Number(args, keys[i], 0f);
		}
		iTween runner = target.GetComponent<iTween>();
		if (runner == null)
			runner = target.AddComponent<iTween>();
		runner.tweens[(int)kind] = tween;
		runner.Step(0f);
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	static EaseType ParseEase(object value)
	{
		if (value is EaseType given)
			return given;
		EaseType named;
		if (value is string name && Enum.TryParse(name, true, out named))
			return named;
		// A missing or unknown easetype gives linear here, unlike iTween, whose default is
		// easeOutExpo.
		return EaseType.linear;
	}

	/// The standard curves, t in 0..1.
	static float Ease(EaseType ease, float t)
	{
		double x = t;
		switch (ease)
		{
			case EaseType.easeInOutQuad: return (float)(x < 0.5 ? 2 * x * x : 1 - Math.Pow(2 - 2 * x, 2) / 2);
			case EaseType.easeOutElastic:
				return x <= 0 || x >= 1 ? t : (float)(Math.Pow(2, -10 * x) * Math.Sin((x * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			case EaseType.easeOutSine: return (float)Math.Sin(x * Math.PI / 2);
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutQuint: return (float)(1 - Math.Pow(1 - x, 5));
			case EaseType.easeInExpo: return x <= 0 ? 0f : (float)Math.Pow(2, 10 * x - 10);
			case EaseType.easeOutExpo: return x >= 1 ? 1f : (float)(1 - Math.Pow(2, -10 * x));
			case EaseType.easeInOutQuint: return (float)(x < 0.5 ? 16 * Math.Pow(x, 5) : 1 - Math.Pow(2 - 2 * x, 5) / 2);
			default: return t;
		}
	}

	void Update()
	{
		Step(Time.deltaTime);
	}

	void Step(float deltaTime)
	{
		bool running = false;
		for (int i = 0; i < tweens.Length; i++)
		{
			if (tweens[i] != null)
				Advance(tweens[i], deltaTime);
			running |= tweens[i] != null;
		}
		enabled = running;
	}

	void Advance(Tween tween, float deltaTime)
	{
		tween.elapsed += deltaTime;
		if (tween.elapsed < tween.delay)
			return;
		if (!tween.started)
			Begin(tween);
		float t = tween.time > 0f ? Math.Min(1f, (tween.elapsed - tween.delay) / tween.time) : 1f;
		float k = Ease(tween.ease, t);
		float[] value = Read(tween.kind, tween.local);
		for (int i = 0; i < 3; i++)
		{
			if (tween.given[i])
				value[i] = tween.from[i] + (tween.to[i] - tween.from[i]) * k;
		}
		Write(tween.kind, tween.local, value);
		if (t >= 1f)
			tweens[(int)tween.kind] = null;
	}

	/// Takes the start value; a rotation turns the short way round.
	void Begin(Tween tween)
	{
		tween.started = true;
		tween.from = Read(tween.kind, tween.local);
		if (tween.kind != Kind.Rotate)
			return;
		for (int i = 0; i < 3; i++)
		{
			float turn = (tween.to[i] - tween.from[i]) % 360f;
			turn += turn > 180f ? -360f : turn < -180f ? 360f : 0f;
			tween.to[i] = tween.from[i] + turn;
		}
	}

	float[] Read(Kind kind, bool local)
	{
		if (kind == Kind.Fade)
			return new[] { Tint().a, 0f, 0f };
		Vector3 v = kind == Kind.Scale ? transform.localScale
			: kind == Kind.Rotate ? transform.eulerAngles
			: local ? transform.localPosition : transform.position;
		return new[] { v.x, v.y, v.z };
	}

	void Write(Kind kind, bool local, float[] value)
	{
		var v = new Vector3(value[0], value[1], value[2]);
		if (kind == Kind.Fade)
			SetAlpha(value[0]);
		else if (kind == Kind.Scale)
			transform.localScale = v;
		else if (kind == Kind.Rotate)
			transform.eulerAngles = v;
		else if (local)
			transform.localPosition = v;
		else
			transform.position = v;
	}

	/// The GUITexture's colour if the object has one, else its renderer's material colour.
	Color Tint()
	{
		GUITexture texture = gameObject.GetComponent<GUITexture>();
		return texture != null ? texture.color : gameObject.GetComponent<Renderer>().material.color;
	}

	void SetAlpha(float alpha)
	{
		Color c = Tint();
		var tinted = new Color(c.r, c.g, c.b, alpha);
		GUITexture texture = gameObject.GetComponent<GUITexture>();
		if (texture != null)
			texture.color = tinted;
		else
			gameObject.GetComponent<Renderer>().material.color = tinted;
	}
}
