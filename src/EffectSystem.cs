using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The numbered effects. None is one of ParticleManager's pools, so each effect made is kept as a
/// record of its number, place and the transform it follows. Named effects get numbers from 1000
/// on (ENLToInt), and DestroyEffect takes a name's records away.
/// </summary>
public static class EffectSystem
{
	public struct Effect
	{
		public int Index;
		public Vector3 Position;
		public Quaternion Rotation;
		public Transform Parent;
	}

	public static List<Effect> Effects = new List<Effect>();
	static List<string> Names = new List<string>();

	public static void CreateEffect(int index, Vector3 position, Quaternion rotation)
	{
		CreateEffect(index, position, rotation, null);
	}

	public static void CreateEffect(int index, Vector3 position, Quaternion rotation, Transform parent)
	{
		Effect e = new Effect();
		e.Index = index;
		e.Position = position;
		e.Rotation = rotation;
		e.Parent = parent;
		Effects.Add(e);
	}

	public static void DestroyEffect(string name)
	{
		int index = name.ENLToInt();
		Effects.RemoveAll(e => e.Index == index);
	}

	/// <summary>
	/// The effect number of a name (Effect Name List).
	/// </summary>
	public static int ENLToInt(this string name)
	{
		if(!Names.Contains(name)) Names.Add(name);
		return 1000 + Names.IndexOf(name);
	}
}
