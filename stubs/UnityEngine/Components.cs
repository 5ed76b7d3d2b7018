// Stand-in for the Unity engine (UnityEngine): the engine's components and assets as plain data
// (camera, GUI elements, animation, audio, renderers, colliders, rigidbody, legacy particles).
// Nothing is drawn or heard; art and sound are named placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { public Texture(string name) { this.name = name; } }
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material(string name) { this.name = name; }
	}
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}
	public class AnimationClip : Object
	{
		public float length = 1f;
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float fov { get { return fieldOfView; } set { fieldOfView = value; } }
		public float nearClipPlane = 0.3f;
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float th = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
			float z = Math.Abs(v.z) < 1e-5f ? 1e-5f : v.z;
			return new Vector3(0.5f + v.x / (z * th * aspect) * 0.5f, 0.5f + v.y / (z * th) * 0.5f, v.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			float th = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
			Vector3 d = new Vector3((s.x / Screen.width * 2f - 1f) * th * aspect, (s.y / Screen.height * 2f - 1f) * th, 1f);
			return new Ray(transform.position, transform.rotation * d);
		}
		internal bool Sees(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return enabled && gameObject.activeInHierarchy && v.z > nearClipPlane && v.z < 1000f && v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
		}
	}

	public class GUIElement : Behaviour
	{
		/// <summary>The screen rect: the transform's viewport position and scale, plus the pixel inset.</summary>
		internal virtual Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width - s.x * Screen.width * 0.5f, p.y * Screen.height - s.y * Screen.height * 0.5f, s.x * Screen.width, s.y * Screen.height);
		}
		public bool HitTest(Vector3 screenPosition) { return enabled && GetScreenRect().Contains(screenPosition); }
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		internal override Rect GetScreenRect()
		{
			Rect r = base.GetScreenRect();
			return new Rect(r.x + pixelInset.x, r.y + pixelInset.y, r.width + pixelInset.width, r.height + pixelInset.height);
		}
	}

	public enum TextAlignment { Left }

	public class GUIText : GUIElement
	{
		public string text = "";
		public Vector2 pixelOffset;
		public int fontSize;
		public TextAlignment alignment;
		public Material material = new Material("font");
		internal Vector2 ScreenPosition()
		{
			Vector3 p = transform.position;
			return new Vector2(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y);
		}
	}

	public class AnimationState
	{
		public AnimationClip clip { get; internal set; }
		public string name { get { return clip.name; } }
		public float speed = 1f;
		public int layer;
		public float time;
		public bool enabled;
		public float length { get { return clip.length; } }
		public float normalizedTime { get { return clip.length > 0 ? time / clip.length : 0; } set { time = value * clip.length; } }
	}

	/// <summary>Named clips; a clip that the scene did not register gets a 1 s placeholder when first named.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();
		List<string> queued = new List<string>();
		public AnimationClip clip;

		public void AddClip(AnimationClip c, string name)
		{
			if (states.Any(x => x.name == name)) return;
			states.Add(new AnimationState { clip = new AnimationClip(name, c.length) });
			if (clip == null) clip = c;
		}
		AnimationState State(string name)
		{
			AnimationState s = states.FirstOrDefault(x => x.name == name);
			if (s == null) { AddClip(new AnimationClip(name, 1f), name); s = states.Last(); }
			return s;
		}
		public AnimationState this[string name] { get { return State(name); } }
		public int GetClipCount() { return states.Count; }
		public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }
		public bool isPlaying { get { return states.Any(s => s.enabled); } }

		public bool Play() { return clip != null && Play(clip.name); }
		/// <summary>
		/// In this stub an unknown name gets a new 1 s clip and Play always returns true; Unity
		/// returns false when it has no clip of that name.
		/// </summary>
		public bool Play(string name)
		{
			AnimationState s = State(name);
			foreach (AnimationState o in states) if (o != s && o.layer == s.layer) o.enabled = false;
			s.enabled = true; s.time = 0;
			queued.Clear();
			return true;
		}
		/// <summary>
		/// Both CrossFade overloads switch at once in this stub and ignore fadeLength, whereas
		/// Unity blends the new clip in over that time.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public AnimationState CrossFadeQueued(string name)
		{
			if (!isPlaying) Play(name); else queued.Add(name);
			return State(name);
		}
		public void Stop() { foreach (AnimationState s in states) { s.enabled = false; s.time = 0; } queued.Clear(); }
		public void Rewind(string name) { this[name].time = 0; }

		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Where(x => x.enabled).ToList())
			{
				s.time += dt * s.speed;
				if (s.time >= s.length)
				{
					s.enabled = false; s.time = 0;
					if (queued.Count > 0) { string n = queued[0]; queued.RemoveAt(0); AnimationState q = State(n); q.enabled = true; q.time = 0; }
				}
			}
		}
		internal override void OnCloned(Func<object, object> remap)
		{
			states = states.Select(s => new AnimationState { clip = s.clip, speed = s.speed, layer = s.layer }).ToList();
			queued = new List<string>();
		}
		internal override string Describe()
		{
			return "playing=[" + string.Join(",", states.Where(s => s.enabled).Select(s => s.name + "@" + s.normalizedTime.ToString("0.00"))) + "]";
		}
	}

	public class AudioListener : Behaviour { public static float volume = 1f; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		internal float endsAt = -1f;
		internal string lastOneShot;
		public bool isPlaying { get { return endsAt >= 0 && (loop || Time.realtimeSinceStartup < endsAt); } }
		public void Play()
		{
			if (clip == null) return;
			endsAt = Time.realtimeSinceStartup + 1f; // a placeholder clip lasts 1 s
		}
		public void Stop() { endsAt = -1f; }
		/// <summary>
		/// In this stub PlayOneShot only records the clip's name and leaves isPlaying unchanged;
		/// Unity plays the clip over whatever the source is already playing.
		/// </summary>
		public void PlayOneShot(AudioClip c) { if (c != null) lastOneShot = c.name; }
		public void PlayOneShot(AudioClip c, float volumeScale) { PlayOneShot(c); }
		internal override string Describe()
		{
			return "clip=" + (clip == null ? "-" : clip.name) + (isPlaying ? " playing" : "") + " volume=" + volume.ToString("0.##")
				+ (lastOneShot != null ? " lastOneShot=" + lastOneShot : "");
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material("material");
		public Material[] materials = new Material[0];
		/// <summary>Seen by an enabled camera: the object's position inside its view.</summary>
		public bool isVisible
		{
			// This stub tests only the object's position point, where Unity uses the renderer's
			// bounds, so a large object whose centre lies outside the view counts as visible in
			// Unity but not here.
			get
			{
				if (!enabled || !gameObject.activeInHierarchy) return false;
				foreach (Camera c in Engine.Cameras())
					if (c.Sees(transform.position)) return true;
				return false;
			}
		}
		internal override void OnCloned(Func<object, object> remap)
		{
			material = material == null ? null : new Material(material.name) { color = material.color, mainTexture = material.mainTexture };
		}
		internal override string Describe() { return (enabled ? "" : "(off) ") + (isVisible ? "visible" : "not visible"); }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class ParticleRenderer : Renderer { }
	public class TrailRenderer : Renderer { public float time; }
	public class LineRenderer : Renderer
	{
		internal Vector3[] points = new Vector3[2];
		public void SetPosition(int index, Vector3 p)
		{
			if (index >= points.Length) Array.Resize(ref points, index + 1);
			points[index] = p;
		}
	}

	/// <summary>A collider's world shape: a sphere, or an axis-aligned box around the turned box.</summary>
	internal struct Shape
	{
		public bool sphere;
		public Vector3 center, extents;
		public float radius;
		public bool Intersect(Ray r, out float dist)
		{
			dist = 0;
			if (sphere)
			{
				Vector3 oc = r.origin - center;
				float b = Vector3.Dot(oc, r.direction), c = oc.sqrMagnitude - radius * radius, h = b * b - c;
				if (h < 0) return false;
				dist = -b - (float)Math.Sqrt(h);
				if (dist < 0) dist = -b + (float)Math.Sqrt(h);
				return dist >= 0;
			}
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { center.x - extents.x, center.y - extents.y, center.z - extents.z }, hi = { center.x + extents.x, center.y + extents.y, center.z + extents.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			dist = Math.Max(tmin, 0);
			return tmax >= Math.Max(tmin, 0);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal virtual Shape WorldShape() { return new Shape { sphere = true, center = transform.position }; }
		internal static bool Overlap(Shape a, Shape b)
		{
			if (a.sphere && b.sphere) return (a.center - b.center).magnitude <= a.radius + b.radius;
			if (!a.sphere && !b.sphere)
				return Math.Abs(a.center.x - b.center.x) <= a.extents.x + b.extents.x && Math.Abs(a.center.y - b.center.y) <= a.extents.y + b.extents.y
					&& Math.Abs(a.center.z - b.center.z) <= a.extents.z + b.extents.z;
			Shape s = a.sphere ? a : b, box = a.sphere ? b : a;
			Vector3 p = new Vector3(Mathf.Clamp(s.center.x, box.center.x - box.extents.x, box.center.x + box.extents.x),
				Mathf.Clamp(s.center.y, box.center.y - box.extents.y, box.center.y + box.extents.y),
				Mathf.Clamp(s.center.z, box.center.z - box.extents.z, box.center.z + box.extents.z));
			return (p - s.center).magnitude <= s.radius;
		}
		internal override string Describe() { Shape s = WorldShape(); return (enabled ? "" : "(off) ") + (s.sphere ? "r=" + s.radius.ToString("0.##") : "size=" + (s.extents * 2)); }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override Shape WorldShape()
		{
			Vector3 s = transform.lossyScale;
			float k = Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			return new Shape { sphere = true, center = transform.position, radius = radius * k };
		}
	}

	public class BoxCollider : Collider
	{
		internal override Shape WorldShape()
		{
			Vector3 h = transform.lossyScale * 0.5f;
			Quaternion q = transform.rotation;
			Vector3 ax = q * new Vector3(h.x, 0, 0), ay = q * new Vector3(0, h.y, 0), az = q * new Vector3(0, 0, h.z);
			Vector3 e = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x), Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
			return new Shape { sphere = false, center = transform.position, extents = e };
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		/// <summary>
		/// This stub ignores mass, treating it as 1, and uses a fixed 0.02 s step; Unity divides
		/// the force by mass and scales by Time.fixedDeltaTime.
		/// </summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
		internal override string Describe() { return "velocity=" + velocity + (isKinematic ? " kinematic" : ""); }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Engine.Raycast(ray, out hit, distance); }
	}

	public struct Particle
	{
		public Vector3 position { get; set; }
		public Vector3 velocity { get; set; }
		public float energy { get; set; }
		public float size { get; set; }
		public float rotation { get; set; }
		public float angularVelocity { get; set; }
		public Color color { get; set; }
	}

	/// <summary>Legacy particles as plain data: Emit adds particles, nothing moves them.</summary>
	public class ParticleEmitter : Component
	{
		public bool enabled = true;
		public bool emit = true;
		public Vector3 localVelocity;
		public float minEmission = 1f, maxEmission = 1f;
		Particle[] list = new Particle[0];
		public Particle[] particles { get { return (Particle[])list.Clone(); } set { list = (Particle[])value.Clone(); } }
		public int particleCount { get { return list.Length; } }
		/// <summary>
		/// In this stub Emit() adds exactly one particle; Unity's Emit() emits a random count
		/// between minEmission and maxEmission.
		/// </summary>
		public void Emit() { Emit(1); }
		public void Emit(int count)
		{
			Array.Resize(ref list, list.Length + count);
			for (int i = list.Length - count; i < list.Length; i++)
				list[i] = new Particle { position = transform.position, velocity = localVelocity, energy = 1f, size = 1f, color = Color.white };
		}
		public void ClearParticles() { list = new Particle[0]; }
		internal override void OnCloned(Func<object, object> remap) { list = new Particle[0]; }
		internal override string Describe() { return (enabled ? "" : "(off) ") + (emit ? "emitting " : "") + "particles=" + list.Length; }
	}
	public class ParticleAnimator : Component { public Color[] colorAnimation = new Color[5]; }
	public class ParticleSystem : Component { public float startSize = 1f; }
}
