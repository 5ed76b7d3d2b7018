using UnityEngine;

public partial class DrillRadar : MonoBehaviour
{
	public GUITexture MyRadar;

	/// <summary>
	/// Starting fade value for the radar marker.
	/// </summary>
	private float RadarFadeTemp = 0.5f;

	public bool IsVisable;

	public Transform MyTransform;

	public bool IsActive;

	public SkinnedMeshRenderer MySkinRenderer;

	private float PosX;

	private float PosY;

	private float RadarX;

	private float RadarY;

	private float tmrX;

	private float tmrY;

	public float RadarXMax;

	public float RadarXMin;

	public float RadarYMax;

	public float RadarYMin;

	private float DirectX;

	private float DirectY;

	private float DistanceBetween;

	private float DrillAlpha;

	private float CurDrlApa;

	private float TempAlpha;

	public Material DrillMaterial;

	public GUITexture MyDrillRipple;

	public GUITexture MyWarning;

	private bool IsMoveDone;

	public Animation MyAnimation;

	private void Start()
	{
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
		 // The radar is hidden both on disable and when the renderer leaves view, so a marker is
		 // never left showing for a drill that is gone.
		 base.StartCoroutine(this.DisableRadar());
	}

	private void OnBecameInvisible()
	{
		 base.StartCoroutine(this.DisableRadar());
	}

	private void OnBecameVisible()
	{
		 // The marker is shown again whenever the drill's renderer comes back into view.
		 base.StartCoroutine(this.ShowRadar());
	}

	private void SetRadarPos()
	{
	}
}
