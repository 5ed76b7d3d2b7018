/*
 * An end-of-game orbit camera enabled by BombCaptainLife.GameEnd. It uses the captain's cached
 * transform and starts Lv1.GrowRect on the captain, tank and speed motor. It then takes the
 * captain's x and z minus PlayerA's, at its own height, and circles the captain.
 */
using UnityEngine;
using System.Collections;

public partial class Camera_EndRotate : MonoBehaviour {
	public Transform MyTransform;
	public Transform MyCaptainTransform;
	public Transform MyTankTransform;
	public Transform MySpdMtrTrans;
	public Camera MyCamera;
	
	float RotateFixedX, RotateFixedZ;
	float TransFixedX, TransFixedZ;
	float ViewFixed;
	
	void Start () {
	}
	
	void OnEnable() {
		if(BombCaptainLife.MyTransform) MyCaptainTransform = BombCaptainLife.MyTransform;

		StartCoroutine(Lv1.GrowRect(Vector3.zero, 100.0f, MyCaptainTransform));
		StartCoroutine(Lv1.GrowRect(Vector3.zero, 100.0f, MyTankTransform));
		StartCoroutine(Lv1.GrowRect(Vector3.zero, 100.0f, MySpdMtrTrans));
		
		Vector3 CaptainPos = MyCaptainTransform.position;
		Vector3 PlayerPos = GameObject.Find("PlayerA").transform.position;
		
		// For example, captain at (10, _, 4) and PlayerA at (2, _, 1) place the camera at (8, y,
		// 3).
		MyTransform.position = new Vector3(CaptainPos.x - PlayerPos.x, MyTransform.position.y, CaptainPos.z - PlayerPos.z);
	
		StartCoroutine("RuinCamera");
	}
	
	/// <summary>
	/// Circles the camera round the captain at 20 degrees a second of game time, always looking at
	/// him, until the scene ends.
	/// </summary>
	IEnumerator RuinCamera() {
		while(true) {
			MyTransform.RotateAround(MyCaptainTransform.position, Vector3.up, 20f * Time.deltaTime);
			MyTransform.LookAt(MyCaptainTransform);
			yield return null;
		}
	}
}
