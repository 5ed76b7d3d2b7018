using UnityEngine; 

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
 
}
