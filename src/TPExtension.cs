using UnityEngine;

/// <summary>
/// The TP framework's calls on engine objects.
/// </summary>
public static class TPExtension
{
	/// <summary>
	/// When on is set and the object stands outside the main camera's view, it is destroyed.
	/// </summary>
	public static void DieOutCamera(this GameObject go, bool on)
	{
		if (on && OutCamera(go)) Object.Destroy(go);
	}

	/// <summary>
	/// When on is set and the object stands outside the main camera's view, it is switched off for
	/// reuse.
	/// </summary>
	public static void RecycleOutCamera(this GameObject go, bool on)
	{
		if (on && OutCamera(go)) go.SetActive(false);
	}

	static bool OutCamera(GameObject go)
	{
		Vector3 v = Camera.main.WorldToViewportPoint(go.transform.position);
		return v.z <= 0 || v.x < 0 || v.x > 1 || v.y < 0 || v.y > 1;
	}

	/// <summary>
	/// Sets the rotation to toAngle degrees about axis.
	/// </summary>
	public static void RotateAroundTo(this Transform t, Vector3 axis, float toAngle)
	{
		t.rotation = Quaternion.AngleAxis(toAngle, axis);
	}

	/// <summary>
	/// A sprite turns in its own plane, about its local Z.
	/// </summary>
	public static void RotateAroundSpriteDeg(this Transform t, float angle)
	{
		t.Rotate(new Vector3(0, 0, angle));
	}

	public static void RotateAroundSpriteDegTo(this Transform t, float toAngle)
	{
		Vector3 e = t.localEulerAngles;
		t.localEulerAngles = new Vector3(e.x, e.y, toAngle);
	}

	/// <summary>
	/// Sets only the alpha of the object's colour.
	/// </summary>
	public static void SetAlpha(this GameObject go, Color c)
	{
		Paint(go, c, false, true);
	}

	public static void SetColor(this GameObject go, Color c)
	{
		Paint(go, c, true, true);
	}

	public static void SetColorNoAlpha(this GameObject go, Color c)
	{
		Paint(go, c, true, false);
	}

	/// <summary>
	/// The colour is the GUITexture's on a GUI object, else the renderer material's.
	/// </summary>
	static void Paint(GameObject go, Color c, bool rgb, bool alpha)
	{
		GUITexture gui = go.GetComponent<GUITexture>();
		Renderer r = go.GetComponent<Renderer>();
		if (gui == null && r == null) return;
		Color current = gui != null ? gui.color : r.material.color;
		if (rgb) { current.r = c.r; current.g = c.g; current.b = c.b; }
		if (alpha) current.a = c.a;
		if (gui != null) gui.color = current;
		else r.material.color = current;
	}

	/// <summary>
	/// Starts or stops the emitter; toOthers would also send it to the other players of a
	/// multiplayer room, which the single-player game has none of.
	/// </summary>
	public static void SetRPC(this ParticleEmitter emitter, bool emit, bool toOthers)
	{
		emitter.emit = emit;
	}
}
