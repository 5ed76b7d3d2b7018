/*
 * Drives the main camera and the "SubCamera" after all objects have moved each frame. It exposes
 * the transform and both cameras through static fields. In strip mode with a nonzero game version,
 * both cameras follow the captain's x. Otherwise the main camera follows the tank's x at a fixed
 * height and depth, and the sub camera follows it.
 */
using UnityEngine;

public class TempCamera : MonoBehaviour {
	
	public Transform MyCaptainTransform;
	public Transform MyTankTransform;
	public Transform MyBumperTransform;
	
	public static Transform MyTransform = null;
	public static float CameraMoveX = 0f;
	public static float CameraMoveY = 0f;
	public static float CameraMoveZ = 0f;
	
	/// <summary>
	/// The camera's own walk-in animation (PlayerWalk), played by PlayerDown before the follow starts.
	/// </summary>
	public Animation CameraAnimation;
	
	public static Camera MyCamera;
	public static Camera MyCameraPub;
	/// <summary>
	/// Only TankCameraY is assigned, in Awake. TankCameraZ stays at its initial 0, so
	/// TankCameraZ*5f is 0.
	/// </summary>
	private static float TankCameraY = 0f;
	private static float TankCameraZ = 0f;
	
	public static int VibrateInt = 0;
	
	public static float VFac_SpdMtrCge = 20f;
	public static float VFac_SpdMtrColDrl = 35f;
	
	public static bool IsSpdMtrCge = false;
	
	public static int Boundary = 6;
	
	void Awake()
	{
		MyTransform = transform;
		TankCameraY = DefineTemp.TankCamY;

		//カメラのnear clipping planeの値を変更
		camera.fov = DefineTemp.CameraFOV;
		// A near plane of 0.1 keeps geometry close to the camera from being clipped.
		camera.nearClipPlane=0.1f;
		
		MyCamera = camera;

		// If "SubCamera" is absent, MyCameraPub stays null, and the writes to it in LateUpdate
		// require it to be set.
		if(GameObject.Find("SubCamera") != null)
			MyCameraPub = GameObject.Find("SubCamera").GetComponent("Camera") as Camera;
		
		
	}
	
	void OnDisable()
	{
	}
	
	void OnEnable()
	{
	}
	
	void LateUpdate()
	{
		if(GlobalValue.GetGameVer() != 0)
		{
			// ストリップ中の場合はカメラの位置固定
			if(StripInterface.GetStripMode() == true)
			{
				// With TankCameraZ at 0, the sub camera sits at z -0.5, half a unit behind the
				// main camera at z 0.
				MyCameraPub.transform.position = new Vector3(MyCaptainTransform.position.x,0f,TankCameraZ*5f-0.5f);
				transform.position = new Vector3(MyCaptainTransform.position.x,TankCameraY,TankCameraZ*5f);
				return;
			}
		}
		
		if(this.enabled == true)
		{
			// Only x tracks the tank. Height and depth stay fixed, so the camera slides sideways
			// with it.
			transform.position = new Vector3(MyTankTransform.position.x,TankCameraY,TankCameraZ);
			// The sub camera copies the main camera's x and the bumper's local y, and sits 0.5
			// behind the main camera's local z.
			MyCameraPub.transform.position = new Vector3(transform.position.x,MyBumperTransform.localPosition.y,transform.localPosition.z-0.5f);
		}
		else
		{
			transform.position = new Vector3(MyTankTransform.position.x,MyTankTransform.position.y+TankCameraY,MyTankTransform.position.z-TankCameraZ);
			MyCameraPub.transform.position = new Vector3(MyCaptainTransform.position.x,0f,TankCameraZ*5f-0.5f);
		}
	}
	
	
}
