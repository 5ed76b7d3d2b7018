using UnityEngine;

/// <summary>
/// Holds the fires that black-hole bombs leave: they are its children, and Index counts them.
/// </summary>
public class Blackhole_Manager : MonoBehaviour
{
	public static Transform MyTransform;
	public static int Index;

	void Awake ()
	{
		MyTransform = transform;
	}
}
