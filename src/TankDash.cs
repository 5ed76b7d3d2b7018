using UnityEngine;

/// <summary>
/// The dash button; the tank and the speed motor put it on the left or right side.
/// </summary>
public class TankDash : MonoBehaviour
{
	public static Transform MyTransform;

	void Awake()
	{
		MyTransform = transform;
	}
}
