/*
 * A start-menu camera that narrows to 40° on tablets. In single-player before play starts, it
 * sweeps its local z from 1.7 to 3.0 in steps of 0.05, one step per frame end (27 frames), and
 * then starts over.
 */
using System.Collections;
using mset;
using UnityEngine;

public class Camera_StartMenu : TPObject 
{
	public Camera_StartMenu MyScript;
	public Camera MyCamera;
	public Transform MyTransform;

	void Start () {
		if(CalculateData.Resolution == Resolution.TABLET) MyCamera.fieldOfView = 40;
	}

	void OnEnable() {
		if(GameLevelData.PlayStart)
		{
			// Once play has started, the script switches itself off; in multiplayer the camera
			// itself is switched off.
			this.enabled = false;
		}
		else 
		{
			if( false == InSceneMng.Multi ) StartCoroutine(CameraPosition());
		}
		if( InSceneMng.Multi )
		{
			MyCamera.enabled = false;
		}
	}
	
	IEnumerator CameraPosition()
	{
		yield return new WaitForEndOfFrame();
		Vector3 Source = MyTransform.localPosition;
		
		while(true) {
			for(int i = 170; i <= 300; i = i + 5) {
				MyTransform.localPosition = new Vector3(Source.x, Source.y, 1.0f*i/100.0f);
				yield return new WaitForEndOfFrame();
			}
		}
	}

};
