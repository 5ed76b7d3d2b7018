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
		CancelInvoke("SetRadarPos");
		InvokeRepeating("SetRadarPos", 0f, 0.05f);
	}

	private void OnDisable()
	{
		 // The radar is hidden both on disable and when the renderer leaves view, so a marker is
		 // never left showing for a drill that is gone. No coroutine can start on a drill going
		 // inactive, so DisableRadar runs at once.
		 this.DisableRadar().MoveNext();
	}

	private void OnBecameInvisible()
	{
		 this.DisableRadar().MoveNext();
	}

	private void OnBecameVisible()
	{
		 // The marker is shown again whenever the drill's renderer comes back into view.
		 base.StartCoroutine(this.ShowRadar());
	}

	/// <summary>
	/// The drill left the view, or is gone: its warning and ripple go; the edge marker takes over.
	/// </summary>
	private System.Collections.IEnumerator DisableRadar()
	{
		IsVisable = false;
		MyWarning.enabled = false;
		MyDrillRipple.enabled = false;
		yield break;
	}

	/// <summary>
	/// The drill is in view: the edge marker hides, and the warning and ripple show while it digs.
	/// </summary>
	private System.Collections.IEnumerator ShowRadar()
	{
		IsVisable = true;
		MyRadar.enabled = false;
		MyWarning.enabled = IsActive;
		MyDrillRipple.enabled = IsActive;
		yield break;
	}

	/// <summary>
	/// While the digging drill is off screen, its marker sits on the screen's edge toward it, within
	/// the RadarX and RadarY bounds (screen pixels), unless the radar is switched off.
	/// </summary>
	private void SetRadarPos()
	{
		if (!IsActive || IsVisable || GameControlCenter.RadarOff != 1)
		{
			MyRadar.enabled = false;
			return;
		}
		ItemRadar.PlaceMarker(MyRadar, MyTransform.position, RadarXMin, RadarXMax, RadarYMin, RadarYMax);
		MyRadar.enabled = true;
	}
}
