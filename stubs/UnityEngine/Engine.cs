// Stand-in for the Unity engine (UnityEngine): the headless frame loop that Unity's player runs.
// Not a Unity type: Engine is the stand-in's one entry for the host (scene builders, frames,
// touches, screen dump). Messages are found by reflection on private methods, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Drives a headless frame loop for scenes that the host registers by name and builds through
	/// RegisterScene. LoadScene or RequestLevel sets pendingLevel. ProcessLevelLoad then clears all
	/// state and runs the builder with Building set. Afterwards Refresh sends Awake and OnEnable to
	/// the new objects. Each Step advances Time, then runs Starts, physics, Update, Invokes,
	/// coroutines, LateUpdate, visibility and end-of-frame coroutines. Last come the queued
	/// destroys and any pending level load. Messages are found by reflection and cached per type
	/// and name. Instantiate deep-copies a tree and points references inside it at the copy.
	/// </summary>
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<GameObject, bool> activeState = new Dictionary<GameObject, bool>();
		static Dictionary<long, KeyValuePair<Collider, Collider>> touching = new Dictionary<long, KeyValuePair<Collider, Collider>>();
		static readonly Dictionary<Renderer, bool> visible = new Dictionary<Renderer, bool>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static string pendingLevel;
		internal static bool Building;
		internal static string LoadedLevelName = "";
		internal static int LoadedLevel;

		class InvokeEntry { public MonoBehaviour owner; public string name; public float at, rate; }

		// ---- host entry ----
		public static void RegisterScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }
		public static void RegisterResource(string path, Object asset) { resources[path] = asset; }
		internal static Object LoadResource(string path) { Object o; return resources.TryGetValue(path, out o) ? o : null; }
		public static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.destroyed).ToList(); }

		/// <summary>Takes an object tree out of the scene: it becomes an asset that Instantiate copies.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			foreach (Transform t in go.transform.AllDescendants()) { objects.Remove(t.go); t.go.isAsset = true; activeState.Remove(t.go); }
			return go;
		}

		public static void LoadScene(string name) { pendingLevel = name; ProcessLevelLoad(); }

		public static void Step(float dt)
		{
			Time.frameCount++;
			Time.realtimeSinceStartup += dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			RunStarts();
			// Physics runs once per Step with that frame's deltaTime, and FixedUpdate is never
			// sent. Unity steps physics and FixedUpdate on a fixed timestep, which may run several
			// times or not at all in one frame.
			RunPhysics();
			ForEachBehaviour("Update");
			RunInvokes();
			RunCoroutines(false);
			ForEachBehaviour("LateUpdate");
			RunVisibility();
			RunCoroutines(true);
			ProcessDestroys();
			ProcessLevelLoad();
			Input.EndFrame();
		}

		public static void Quit()
		{
			// Only OnApplicationQuit is sent here. Unity then also tears down the scene, sending
			// OnDisable and OnDestroy.
			foreach (MonoBehaviour b in Behaviours()) Message(b, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		// ---- scenes ----
		internal static void RequestLevel(string name) { pendingLevel = name; }
		internal static string SceneName(int index) { return index >= 0 && index < scenes.Count ? scenes[index].Key : null; }

		static void ProcessLevelLoad()
		{
			if (pendingLevel == null) return;
			string name = pendingLevel;
			pendingLevel = null;
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0) { Debug.LogError("Level '" + name + "' couldn't be loaded"); return; }
			// Every root is destroyed on load. Unity keeps objects marked with DontDestroyOnLoad,
			// and this loop has no way to spare them.
			DestroyTrees(objects.Where(go => go.transform.parent == null).ToList());
			objects.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear();
			activeState.Clear(); touching.Clear(); visible.Clear();
			LoadedLevel = index; LoadedLevelName = name;
			Building = true;
			try { scenes[index].Value(); }
			finally { Building = false; }
			foreach (GameObject go in objects.ToList()) Refresh(go);
		}

		// ---- lifecycle ----
		internal static void Register(GameObject go)
		{
			objects.Add(go);
			if (!Building) activeState[go] = go.activeInHierarchy;
		}

		internal static void ComponentAdded(Component c)
		{
			if (Building || c.go.isAsset || !c.go.activeInHierarchy) return;
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			b.awoken = true;
			Message(b, "Awake");
			if (b.enabled) Message(b, "OnEnable");
		}

		/// <summary>Sends Awake, OnEnable and OnDisable wherever an object's active state changed.</summary>
		internal static void Refresh(GameObject root)
		{
			if (Building || root.isAsset) return;
			foreach (Transform t in root.transform.AllDescendants().ToList())
			{
				GameObject go = t.go;
				if (go.destroyed) continue;
				bool now = go.activeInHierarchy, was;
				activeState.TryGetValue(go, out was);
				if (now == was) continue;
				activeState[go] = now;
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				{
					if (now)
					{
						if (!b.awoken) { b.awoken = true; Message(b, "Awake"); }
						if (b.enabled && go.activeInHierarchy) Message(b, "OnEnable");
					}
					else
					{
						if (b.enabled) Message(b, "OnDisable");
						StopCoroutines(b, c => true);
					}
				}
				if (!now)
					foreach (Renderer r in go.components.OfType<Renderer>())
						if (visible.Remove(r)) SendTo(go, "OnBecameInvisible", null);
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay) { destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }

		static void ProcessDestroys()
		{
			foreach (var d in destroyQueue.Where(d => d.Value <= Time.time).ToList())
			{
				destroyQueue.Remove(d);
				if (!Object.IsNull(d.Key)) DestroyNow(d.Key);
			}
		}

		static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = obj as Component;
				// Destroying a Transform here only sets its destroyed flag. Unity refuses to
				// destroy a Transform and logs an error instead.
				if (c == null || c is Transform) { obj.destroyed = true; return; }
				KillComponent(c, c.go.activeInHierarchy);
				c.go.components.Remove(c);
				return;
			}
			DestroyTrees(new[] { go });
		}

		/// <summary>As Unity does: OnDisable to every enabled behaviour of the active trees first, then
		/// the destroy.</summary>
		static void DestroyTrees(IList<GameObject> roots)
		{
			List<Transform> all = roots.SelectMany(r => r.transform.AllDescendants().Reverse()).ToList();
			foreach (Transform t in all)
				foreach (MonoBehaviour b in t.go.components.OfType<MonoBehaviour>().ToList())
					if (t.go.activeInHierarchy && b.enabled) Message(b, "OnDisable");
			// OnDestroy is never sent here. Unity sends it to each awoken behaviour when its
			// object is destroyed or the level unloads.
			foreach (Transform t in all)
			{
				foreach (Component c in t.go.components.ToList()) KillComponent(c, false);
				t.go.destroyed = true;
				objects.Remove(t.go);
				activeState.Remove(t.go);
			}
			foreach (GameObject root in roots) root.transform.SetParentRaw(null);
		}

		static void KillComponent(Component c, bool active)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				if (active && b.enabled) Message(b, "OnDisable");
				StopCoroutines(b, x => true);
				CancelInvokes(b, null);
			}
			c.destroyed = true;
		}

		// ---- Instantiate: a deep copy of the tree, references inside it pointing at the copy ----
		internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
		{
			GameObject srcRoot = original is GameObject ? (GameObject)original : ((Component)original).go;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var made = new List<GameObject>();
			GameObject copyRoot = CopyTree(srcRoot.transform, null, map, made);
			copyRoot.name = srcRoot.name + "(Clone)";
			Func<object, object> remap = o => { object r; return o != null && map.TryGetValue(o, out r) ? r : o; };
			foreach (GameObject g in made)
				foreach (Component c in g.components)
				{
					if (c is Transform) continue;
					FixFields(c, remap);
					c.OnCloned(remap);
				}
			if (pos.HasValue) copyRoot.transform.position = pos.Value;
			if (rot.HasValue) copyRoot.transform.rotation = rot.Value;
			foreach (GameObject g in made) objects.Add(g);
			if (!Building) Refresh(copyRoot);
			return (Object)remap(original);
		}

		static GameObject CopyTree(Transform src, Transform parent, Dictionary<object, object> map, List<GameObject> made)
		{
			GameObject g = new GameObject(src.go.name, false);
			g.tag = src.go.tag; g.layer = src.go.layer; g.selfActive = src.go.selfActive;
			map[src.go] = g; map[src] = g.transform;
			made.Add(g);
			g.transform.SetParentRaw(parent);
			g.transform.localPosition = src.localPosition;
			g.transform.localRotation = src.localRotation;
			g.transform.localScale = src.localScale;
			foreach (Component c in src.go.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component k = (Component)c.ShallowCopy();
				k.go = g;
				MonoBehaviour b = k as MonoBehaviour;
				if (b != null) { b.awoken = false; b.started = false; }
				g.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in src.children) CopyTree(child, g.transform, map, made);
			return g;
		}

		static void FixFields(Component c, Func<object, object> remap)
		{
			for (Type t = c.GetType(); t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					if (v is Object) f.SetValue(c, remap(v));
					else if (v is Array)
					{
						Array a = (Array)((Array)v).Clone();
						if (a.Rank == 1 && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
							for (int i = 0; i < a.Length; i++) a.SetValue(remap(a.GetValue(i)), i);
						f.SetValue(c, a);
					}
					else if (v is IList && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
					{
						IList l = (IList)Activator.CreateInstance(v.GetType());
						foreach (object o in (IList)v) l.Add(remap(o));
						f.SetValue(c, l);
					}
				}
		}

		// ---- messages ----
		static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1)
					.OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			methods[key] = m;
			return m;
		}

		static object Invoke(MethodInfo m, object target, object arg)
		{
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
				if (args != null && args[0] != null && !ps[0].ParameterType.IsInstanceOfType(args[0]))
					args[0] = Convert.ChangeType(args[0], ps[0].ParameterType, CultureInfo.InvariantCulture);
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e) { LogException(e.InnerException); }
			catch (Exception e) { LogException(e); }
			return null;
		}

		internal static void LogException(Exception e)
		{
			string where = (e.StackTrace ?? "").Split('\n').FirstOrDefault() ?? "";
			Debug.LogError(e.GetType().Name + ": " + e.Message + " " + where.Trim());
		}

		/// <summary>Calls a message on one component; a method returning IEnumerator runs as a coroutine.</summary>
		internal static bool Message(Component c, string name, object arg = null)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return false;
			IEnumerator e = Invoke(m, c, arg) as IEnumerator;
			if (e != null && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, e, name);
			return true;
		}

		internal static bool SendTo(GameObject go, string name, object arg)
		{
			bool got = false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (!b.destroyed) got |= Message(b, name, arg);
			return got;
		}

		/// <summary>As Unity does for a coroutine started by name: a method that is not a coroutine just runs.</summary>
		internal static IEnumerator CallForEnumerator(MonoBehaviour b, string name, object arg, out bool found)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			found = m != null;
			return found && b.go.activeInHierarchy ? Invoke(m, b, arg) as IEnumerator : null;
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && !b.destroyed && b.enabled && b.go.activeInHierarchy)
				{
					b.started = true;
					Message(b, "Start");
				}
		}

		static void ForEachBehaviour(string name)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && !b.destroyed && b.enabled && b.go.activeInHierarchy) Message(b, name);
		}

		// ---- coroutines and invokes ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, methodName = name, root = routine };
			c.stack.Push(routine);
			coroutines.Add(c);
			StepCoroutine(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == (object)owner && which(c)).ToList())
			{
				c.done = true;
				coroutines.Remove(c);
			}
		}

		static void StepCoroutine(Coroutine c)
		{
			c.lastStep = Time.frameCount;
			c.resumeAt = -1f; c.endOfFrame = false; c.waitFor = null;
			while (!c.done && c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { LogException(e); break; }
				if (c.done) return;
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) c.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is WaitForEndOfFrame) c.endOfFrame = true;
				else if (y is Coroutine) c.waitFor = (Coroutine)y;
				return;
			}
			c.done = true;
			coroutines.Remove(c);
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done || c.endOfFrame != endOfFrame) continue;
				if (!endOfFrame && c.lastStep == Time.frameCount) continue;
				if (c.resumeAt >= 0 && Time.time < c.resumeAt) continue;
				if (c.waitFor != null && !c.waitFor.done) continue;
				StepCoroutine(c);
			}
		}

		internal static void AddInvoke(MonoBehaviour b, string name, float delay, float rate)
		{
			if (FindMethod(b.GetType(), name) == null)
			{
				Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			invokes.Add(new InvokeEntry { owner = b, name = name, at = Time.time + delay, rate = rate });
		}
		internal static void CancelInvokes(MonoBehaviour b, string name) { invokes.RemoveAll(i => i.owner == (object)b && (name == null || i.name == name)); }

		static void RunInvokes()
		{
			foreach (InvokeEntry i in invokes.ToList())
			{
				if (i.at > Time.time || !invokes.Contains(i)) continue;
				if (i.rate >= 0) i.at += Math.Max(i.rate, 0.0001f); else invokes.Remove(i);
				if (i.owner.go.activeInHierarchy) Message(i.owner, i.name);
			}
		}

		// ---- physics: rigidbody motion and trigger overlap ----
		static void RunPhysics()
		{
			List<Collider> cols = new List<Collider>();
			foreach (GameObject go in objects.ToList())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Rigidbody rb = c as Rigidbody;
					if (rb != null && !rb.isKinematic)
					{
						// Bodies move by velocity alone, with no gravity, drag or collision
						// response. A Unity Rigidbody with useGravity on also falls.
						go.transform.position = go.transform.position + rb.velocity * Time.deltaTime;
						Vector3 w = rb.angularVelocity * (Time.deltaTime * Mathf.Rad2Deg);
						if (w.sqrMagnitude > 0) go.transform.rotation = Quaternion.AngleAxis(w.magnitude, w) * go.transform.rotation;
					}
					Animation an = c as Animation;
					if (an != null && an.enabled) an.Advance(Time.deltaTime);
					Collider col = c as Collider;
					if (col != null && col.enabled) cols.Add(col);
				}
			}
			var bounds = cols.Select(c => c.WorldShape()).ToList();
			var now = new Dictionary<long, KeyValuePair<Collider, Collider>>();
			var enters = new List<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					// Any two enabled colliders on different objects that overlap get
					// OnTriggerEnter and OnTriggerExit, with no check of isTrigger or of a
					// Rigidbody, and OnTriggerStay is never sent. Unity needs a Rigidbody on one
					// of the pair and a trigger collider, and it sends Stay while they overlap.
					if (cols[i].go == cols[j].go || !Collider.Overlap(bounds[i], bounds[j])) continue;
					long key = PairKey(cols[i], cols[j]);
					now[key] = new KeyValuePair<Collider, Collider>(cols[i], cols[j]);
					if (!touching.ContainsKey(key)) enters.Add(now[key]);
				}
			var exits = touching.Where(kv => !now.ContainsKey(kv.Key)).Select(kv => kv.Value).ToList();
			touching = now;
			foreach (var e in enters) Trigger(e.Key, e.Value, "OnTriggerEnter");
			foreach (var e in exits) Trigger(e.Key, e.Value, "OnTriggerExit");
		}
		static long PairKey(Collider a, Collider b)
		{
			long x = a.GetHashCode(), y = b.GetHashCode();
			return x < y ? (x << 32) ^ y : (y << 32) ^ x;
		}
		static void Trigger(Collider a, Collider b, string msg)
		{
			if (!a.destroyed && !b.destroyed && a.go.activeInHierarchy && b.go.activeInHierarchy) SendTo(a.go, msg, b);
			if (!a.destroyed && !b.destroyed && a.go.activeInHierarchy && b.go.activeInHierarchy) SendTo(b.go, msg, a);
		}

		internal static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float best = distance;
			bool any = false;
			foreach (GameObject go in objects.ToList())
				if (go.activeInHierarchy)
					foreach (Collider c in go.components.OfType<Collider>())
					{
						float d;
						if (c.enabled && c.WorldShape().Intersect(ray, out d) && d <= best)
						{
							best = d; any = true;
							hit = new RaycastHit { collider = c, point = ray.GetPoint(d) };
						}
					}
			return any;
		}

		// ---- renderers seen by the camera ----
		static List<Camera> cameras = new List<Camera>();
		static int camerasFrame = -1;
		internal static List<Camera> Cameras()
		{
			if (camerasFrame != Time.frameCount)
			{
				camerasFrame = Time.frameCount;
				cameras = objects.Where(g => !g.destroyed).Select(g => g.GetComponent<Camera>()).Where(c => c != null).ToList();
			}
			return cameras;
		}

		static void RunVisibility()
		{
			camerasFrame = -1;
			foreach (GameObject go in objects.ToList())
				foreach (Renderer r in go.components.OfType<Renderer>().ToList())
				{
					bool now = r.isVisible, was;
					visible.TryGetValue(r, out was);
					if (now == was) continue;
					visible[r] = now;
					SendTo(go, now ? "OnBecameVisible" : "OnBecameInvisible", null);
				}
		}

		// ---- output ----
		/// <summary>What a player sees: each enabled GUITexture and GUIText of an active object.</summary>
		public static string DumpScreen()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject go in objects.ToList())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					GUITexture gt = c as GUITexture;
					if (gt != null && gt.enabled)
						sb.AppendLine("  [" + go.name + "] " + (gt.texture == null ? "-" : gt.texture.name) + " " + gt.GetScreenRect() + (gt.color.a < 0.05f ? " (clear)" : ""));
					GUIText tx = c as GUIText;
					if (tx != null && tx.enabled)
						sb.AppendLine("  [" + go.name + "] \"" + tx.text + "\" at " + tx.ScreenPosition());
				}
			}
			return sb.ToString();
		}

		/// <summary>One object's state: transform, components and the plain fields of its scripts.</summary>
		public static string Show(string name)
		{
			GameObject go = objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? objects.FirstOrDefault(g => g.name == name);
			if (go == null) return "  no object " + name + "\n";
			Transform t = go.transform;
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("  " + go.name + (go.activeInHierarchy ? " active" : " inactive") + " tag=" + go.tag
				+ " pos=" + t.position + " rot=" + t.eulerAngles + " scale=" + t.localScale + (t.parent != null ? " parent=" + t.parent.name : ""));
			foreach (Component c in go.components)
			{
				if (c is Transform) continue;
				sb.Append("   " + c.GetType().Name);
				if (c is Behaviour && !((Behaviour)c).enabled) sb.Append(" (disabled)");
				string d = c.Describe();
				if (d.Length > 0) sb.Append(" " + d);
				if (c is MonoBehaviour) sb.Append(DescribeFields(c));
				sb.AppendLine();
			}
			return sb.ToString();
		}

		static string DescribeFields(Component c)
		{
			StringBuilder sb = new StringBuilder();
			for (Type t = c.GetType(); t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					Type ft = f.FieldType;
					if (!(ft.IsPrimitive || ft.IsEnum || ft == typeof(string) || ft == typeof(Vector3))) continue;
					object v = f.GetValue(c);
					sb.Append(" " + f.Name + "=" + (v is float ? ((float)v).ToString("0.##", CultureInfo.InvariantCulture) : v));
				}
			return sb.ToString();
		}
	}
}
