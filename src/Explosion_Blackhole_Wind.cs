using UnityEngine;

public class Explosion_Blackhole_Wind : MonoBehaviour
{
	public Transform BHCenter;

	public Transform MyTransform;

	/// <summary>
	/// Rotation speed of the wind trail around BHCenter.
	/// </summary>
	public int RotateSpeed = 1;

	/// <summary>
	/// Forward speed of the trail; with RotateSpeed it shapes the spiral.
	/// </summary>
	public int ForwardSpeed = 30;

	/// <summary>
	/// Trail length setting applied to the TrailRenderer.
	/// </summary>
	public float TrailEnd = 3f;

	public Explosion_Blackhole_Wind MyScript;

	public TrailRenderer MyRenderer;

	private float Dis;

	private bool IsRotate;

	private void Start()
	{
	}

	private void OnEnable()
	{
	}

	private void Update()
	{
	}
}
