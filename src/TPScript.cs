using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A coroutine run by TPObject.StartCoroutine. It steps the routine and every routine yielded in
/// it with Running set to itself, so the static calls act on the object that runs them: Start
/// aims them at the object's own transform, To moves the aimed transform.
/// </summary>
public class TPScript
{
	public static TPScript Running;

	MonoBehaviour owner;
	Transform target;

	public TPScript(MonoBehaviour owner)
	{
		this.owner = owner;
		target = owner.transform;
	}

	public IEnumerator Steps(IEnumerator routine)
	{
		Stack<IEnumerator> stack = new Stack<IEnumerator>();
		stack.Push(routine);
		while (stack.Count > 0)
		{
			TPScript outer = Running;
			Running = this;
			bool more;
			try { more = stack.Peek().MoveNext(); }
			finally { Running = outer; }
			if (!more) { stack.Pop(); continue; }
			object step = stack.Peek().Current;
			if (step is IEnumerator) stack.Push((IEnumerator)step);
			else yield return step;
		}
	}

	public static IEnumerator Start()
	{
		Running.target = Running.owner.transform;
		yield break;
	}

	/// <summary>
	/// Moves the aimed transform's "localPosition", "position" or "localScale" to value over the
	/// seconds of game time.
	/// </summary>
	public static IEnumerator To(float seconds, string property, Vector3 value)
	{
		Transform t = Running.target;
		Vector3 from = Get(t, property);
		float end = Time.time + seconds;
		while (Time.time < end)
		{
			Set(t, property, Vector3.Lerp(from, value, 1f - (end - Time.time) / seconds));
			yield return null;
		}
		Set(t, property, value);
	}

	public static IEnumerator To(string property, Vector3 value)
	{
		return To(0f, property, value);
	}

	/// <summary>
	/// Aims the script at target and sets its property at once.
	/// </summary>
	public static IEnumerator To(Component target, string property, Vector3 value)
	{
		Running.target = target.transform;
		return To(0f, property, value);
	}

	static Vector3 Get(Transform t, string property)
	{
		return property == "position" ? t.position : property == "localScale" ? t.localScale : t.localPosition;
	}

	static void Set(Transform t, string property, Vector3 v)
	{
		if (property == "position") t.position = v;
		else if (property == "localScale") t.localScale = v;
		else t.localPosition = v;
	}

	/// <summary>
	/// Runs the sub-routine to its end; the caller's aim is kept across it.
	/// </summary>
	public static IEnumerator Run(IEnumerator routine)
	{
		TPScript s = Running;
		Transform t = s.target;
		yield return routine;
		s.target = t;
	}

	public static IEnumerator Until(System.Func<bool> condition)
	{
		while (!condition()) yield return null;
	}

	/// <summary>
	/// Waits for a finger to go down anywhere.
	/// </summary>
	public static IEnumerator MouseDown()
	{
		return MouseDown((GUITexture)null);
	}

	/// <summary>
	/// Waits for a finger to go down on the button.
	/// </summary>
	public static IEnumerator MouseDown(GUITexture button)
	{
		while (!Pressed(button)) yield return null;
	}

	public static IEnumerator MouseDown(Component button)
	{
		return MouseDown(button.GetComponent<GUITexture>());
	}

	/// <summary>
	/// Whether a finger comes down this frame on the button (anywhere when it is null).
	/// </summary>
	public static bool Pressed(GUITexture button)
	{
		foreach (Touch touch in Input.touches)
			if (touch.phase == TouchPhase.Began && (button == null || button.HitTest(touch.position))) return true;
		return false;
	}

	/// <summary>
	/// Waits until no finger is down.
	/// </summary>
	public static IEnumerator MouseUp()
	{
		while (TPInput.GetMouseButton(0)) yield return null;
	}
}
