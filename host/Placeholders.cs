// The art is blank: after a scene's own code, every public field of the scripts that is still
// empty gets a placeholder, as the scene file's serialized values would fill it: textures, clips
// and materials a named placeholder; engine components a child object named after the field that
// carries that component; arrays, lists and strings empty.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Placeholders
{
	static readonly Type[] EngineComponents = { typeof(Transform), typeof(GUITexture), typeof(GUIText), typeof(Renderer), typeof(Collider),
		typeof(ParticleEmitter), typeof(ParticleAnimator), typeof(ParticleSystem), typeof(Animation), typeof(AudioSource), typeof(Camera), typeof(Rigidbody) };

	public static void Fill(IEnumerable<GameObject> objects)
	{
		foreach (GameObject go in objects.ToList())
			foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
				Fill(b);
	}

	static void Fill(MonoBehaviour b)
	{
		for (Type t = b.GetType(); t != null && t.Assembly != typeof(MonoBehaviour).Assembly; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				object v = f.GetValue(b);
				if (v != null && !(v is UnityEngine.Object && !(UnityEngine.Object)v)) continue;
				object made = Make(f.FieldType, f.Name, b.gameObject);
				if (made != null) f.SetValue(b, made);
			}
	}

	static object Make(Type type, string name, GameObject owner)
	{
		if (type == typeof(string)) return "";
		if (type.IsArray) return Array.CreateInstance(type.GetElementType(), new int[type.GetArrayRank()]);
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
		if (type == typeof(Texture)) return Scenes.Tex(name);
		if (type == typeof(AudioClip)) return new AudioClip(name);
		if (type == typeof(Material)) return new Material(name);
		if (type == typeof(AnimationClip)) return new AnimationClip(name, 1f);
		if (!EngineComponents.Any(e => e.IsAssignableFrom(type))) return null;
		GameObject child = new GameObject(name);
		child.transform.parent = owner.transform;
		child.transform.localPosition = Vector3.zero;
		if (type == typeof(Transform)) return child.transform;
		Type concrete = type == typeof(Renderer) ? typeof(MeshRenderer) : type == typeof(Collider) ? typeof(SphereCollider) : type;
		Component c = child.AddComponent(concrete);
		GUITexture gt = c as GUITexture;
		if (gt != null) { gt.texture = Scenes.Tex(name); gt.pixelInset = new Rect(-32, -32, 64, 64); child.transform.localScale = new Vector3(0, 0, 1); }
		return c;
	}
}
