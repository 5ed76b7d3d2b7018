using UnityEngine; 
using System.Collections;

public class LandBombPlaneB : TPPlane {

public Transform MyTransform;
public LandBombPlaneB MyScript;
MeshRenderer MyRenderer;
		
	void OnEnable () {
	StartCoroutine("Func");
	}
	
	/// <summary>
	/// MyRenderer is set only in Start, so an earlier disable skips it.
	/// </summary>
	void OnDisable () {
	if(MyRenderer!=null)
	MyRenderer.enabled=false;
 
	}
	
	void Start () {
	MyRenderer=GetComponent<MeshRenderer>();
	}
	

	/// <summary>
	/// Shows the plane again each time it is enabled, once Start has found its renderer.
	/// </summary>
	IEnumerator Func () {
	yield return null;
	MyRenderer.enabled=true;
	}
}
