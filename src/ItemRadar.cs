using UnityEngine; 
using System.Collections.Generic;

public class ItemRadar : MonoBehaviour {

public GUITexture MyRadar;

float RadarFadeTemp;

public bool IsVisable=false;

public Transform MyTransform;
 
public bool IsActive=false;

float PosX;
float PosY;

float RadarX;
float RadarY;

float tmrX;
float tmrY;

public float RadarXMax=350;
public float RadarXMin=1;
public float RadarYMax=512-32-128-30;
public float RadarYMin=30;
	// Use this for initialization
	void Start () {
	
	
	}
	
	void OnEnable () {
	
	IsVisable=false;
	 
 
	// Update2 polls every 0.05 s while enabled and is cancelled on disable.
	InvokeRepeating("Update2",0,0.05f);
	
	}
	void OnDisable () 
	{
	IsVisable=false;
	CancelInvoke("Update2");
	}
	 
/// <summary>
/// IsVisable follows whether any camera currently renders this object.
/// </summary>
void OnBecameInvisible() 
{
IsVisable=false; 
}
 
void OnBecameVisible() 
{
IsVisable=true;

}

	/// <summary>
	/// One flag per item drop slot (the drop's BoolIndex), set while the drop is out.
	/// </summary>
	public static bool[] BoolList = new bool[16];

	public static bool MyRadared;

	/// <summary>
	/// The items the radar points at, the newest first.
	/// </summary>
	public static List<GameObject> RadarTargetLists = new List<GameObject>();

	/// <summary>
	/// Takes the marker off the screen until the item is enabled again.
	/// </summary>
	public void HideRadar()
	{
		CancelInvoke("Update2");
		MyRadar.enabled = false;
	}

	/// <summary>
	/// While the item is off screen, its marker sits on the screen's edge toward it, within the
	/// RadarX and RadarY bounds (screen pixels), unless the item radar is switched off.
	/// </summary>
	void Update2()
	{
		if (IsVisable || GameControlCenter.ItemRadarOff != 1)
		{
			MyRadar.enabled = false;
			return;
		}
		PlaceMarker(MyRadar, MyTransform.position, RadarXMin, RadarXMax, RadarYMin, RadarYMax);
		MyRadar.enabled = true;
	}

	/// <summary>
	/// Puts a radar marker on the screen's edge toward the target: the target's screen point clamped
	/// to the bounds (screen pixels) is where the marker's corner goes. Returns that point.
	/// </summary>
	public static Vector2 PlaceMarker(GUITexture marker, Vector3 target, float xMin, float xMax, float yMin, float yMax)
	{
		Vector3 screen = Camera.main.WorldToScreenPoint(target);
		// Behind the camera the projection is mirrored.
		if (screen.z < 0f) screen = new Vector3(Screen.width - screen.x, Screen.height - screen.y, 0f);
		Vector2 at = new Vector2(Mathf.Clamp(screen.x, xMin, xMax), Mathf.Clamp(screen.y, yMin, yMax));
		Vector3 origin = marker.transform.position;
		Rect inset = marker.pixelInset;
		marker.pixelInset = new Rect(at.x - origin.x * Screen.width, at.y - origin.y * Screen.height, inset.width, inset.height);
		return at;
	}
 
}
