// Stand-in for the iTween tween plug-in (a customised copy: MoveToX and WalkFrom are its own).
// Only the calls that src/ makes. Each tween is an iTween component on the moved object that
// moves, turns, scales or interpolates a value over the engine's frames, then removes itself.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Unlike iTween, there is no loop type that restarts the tween, and only these two of iTween's
	/// many ease curves.
	/// </summary>
	public enum LoopType { none, pingPong }
	public enum EaseType { linear, easeOutExpo }

	enum Kind { Position, Rotation, Scale, Shake, Value }

	Kind kind;
	bool isLocal;
	Vector3 from, to;
	Color colorFrom, colorTo;
	string onUpdate;
	float delay, duration = 1f, elapsed;
	LoopType loop;
	EaseType ease = EaseType.easeOutExpo;
	bool forward = true;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return h;
	}

	static float FloatArg(Hashtable h, string key, float def) { return h.ContainsKey(key) ? System.Convert.ToSingle(h[key]) : def; }

	static iTween Launch(GameObject target, Kind kind, Hashtable h)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.duration = FloatArg(h, "time", 1f);
		t.delay = FloatArg(h, "delay", 0f);
		t.isLocal = h.ContainsKey("islocal") && (bool)h["islocal"];
		if (h.ContainsKey("looptype")) t.loop = (LoopType)h["looptype"];
		if (h.ContainsKey("easetype")) t.ease = (EaseType)h["easetype"];
		return t;
	}

	static Vector3 Axes(Hashtable h, Vector3 v)
	{
		return new Vector3(FloatArg(h, "x", v.x), FloatArg(h, "y", v.y), FloatArg(h, "z", v.z));
	}

	public static void MoveTo(GameObject target, Hashtable h)
	{
		iTween t = Launch(target, Kind.Position, h);
		t.from = t.isLocal ? target.transform.localPosition : target.transform.position;
		t.to = h.ContainsKey("position") ? (Vector3)h["position"] : Axes(h, t.from);
	}

	public static void MoveToX(GameObject target, Hashtable h)
	{
		iTween t = Launch(target, Kind.Position, h);
		t.from = target.transform.position;
		t.to = new Vector3(FloatArg(h, "x", t.from.x), t.from.y, t.from.z);
	}

	/// <summary>
	/// The amount is added in world space, unlike iTween's MoveBy, which by default moves along the
	/// object's own axes.
	/// </summary>
	public static void MoveBy(GameObject target, Hashtable h)
	{
		iTween t = Launch(target, Kind.Position, h);
		t.from = target.transform.position;
		t.to = t.from + (h.ContainsKey("amount") ? (Vector3)h["amount"] : Axes(h, Vector3.zero));
	}

	/// <summary>Walks the object in from a position to where it stands, after a delay.</summary>
	public static void WalkFrom(GameObject target, Vector3 position, float delay, float time)
	{
		iTween t = Launch(target, Kind.Position, Hash("time", time, "delay", delay, "easetype", EaseType.linear));
		t.to = target.transform.position;
		t.from = position;
		target.transform.position = position;
	}

	public static void RotateTo(GameObject target, Hashtable h)
	{
		iTween t = Launch(target, Kind.Rotation, h);
		t.from = target.transform.eulerAngles;
		t.to = Axes(h, t.from);
	}

	public static void ScaleFrom(GameObject target, Hashtable h)
	{
		iTween t = Launch(target, Kind.Scale, h);
		t.to = target.transform.localScale;
		t.from = Axes(h, t.to);
		target.transform.localScale = t.from;
	}

	public static void ShakeScale(GameObject target, Vector3 amount, float time)
	{
		iTween t = Launch(target, Kind.Shake, Hash("time", time));
		t.from = target.transform.localScale;
		t.to = amount;
	}

	/// <summary>Interpolates a colour and sends it to the target's "onupdate" method each frame.</summary>
	public static void ValueTo(GameObject target, Hashtable h)
	{
		// Only colours are handled, unlike iTween's ValueTo, which also interpolates floats,
		// vectors and rects.
		iTween t = Launch(target, Kind.Value, h);
		t.colorFrom = (Color)h["from"];
		t.colorTo = (Color)h["to"];
		t.onUpdate = (string)h["onupdate"];
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>()) Destroy(t);
	}

	void Update()
	{
		if (delay > 0) { delay -= Time.deltaTime; return; }
		elapsed += Time.deltaTime;
		float p = Mathf.Clamp01(elapsed / duration);
		Apply(forward ? p : 1f - p);
		if (p < 1f) return;
		if (loop == LoopType.none) { Destroy(this); return; }
		elapsed = 0;
		forward = !forward;
	}

	void Apply(float p)
	{
		float e = ease == EaseType.linear ? p : (p >= 1f ? 1f : 1f - (float)System.Math.Pow(2, -10f * p));
		Vector3 v = from + (to - from) * e;
		switch (kind)
		{
			case Kind.Position:
				if (isLocal) transform.localPosition = v; else transform.position = v;
				break;
			case Kind.Rotation: transform.eulerAngles = v; break;
			case Kind.Scale: transform.localScale = v; break;
			case Kind.Shake:
				transform.localScale = p >= 1f ? from : from + new Vector3(Random.Range(-to.x, to.x), Random.Range(-to.y, to.y), Random.Range(-to.z, to.z)) * (1f - p);
				break;
			case Kind.Value: gameObject.SendMessage(onUpdate, Color.Lerp(colorFrom, colorTo, e), SendMessageOptions.DontRequireReceiver); break;
		}
	}
}
