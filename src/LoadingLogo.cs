/*
 * Keeps a logo texture; its coroutine waits one frame, then forces a full garbage collection.
 */
using UnityEngine;
using System.Collections;

public class LoadingLogo : MonoBehaviour {
	
	public GUITexture EvnolorLogo;
	bool CanTouch;
	int tcount;
	Touch touch;
	void Start () {
	}
	
	void OnEnable () {
		
	}
	
	void Update () {}
		
		
	IEnumerator SceneLoad()
	{
		yield return 0;
		System.GC.Collect();
	}

}
