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

	/// <summary>
	/// Each enable sets the trail's length and starts the spiral from where the wind stands.
	/// </summary>
	private void OnEnable()
	{
		MyRenderer.time = TrailEnd;
		IsRotate = true;
	}

	/// <summary>
	/// The wind flies forward while it turns toward BHCenter, so it spirals in; it stops before it
	/// would overshoot the centre.
	/// </summary>
	private void Update()
	{
		if (!IsRotate) return;
		MyTransform.rotation = Quaternion.Slerp(MyTransform.rotation, Quaternion.LookRotation(BHCenter.position - MyTransform.position), RotateSpeed * Time.deltaTime);
		MyTransform.position += MyTransform.forward * ForwardSpeed * Time.deltaTime;
		Dis = Vector3.Distance(MyTransform.position, BHCenter.position);
		IsRotate = Dis > ForwardSpeed * Time.deltaTime;
	}
}
