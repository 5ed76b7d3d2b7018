using UnityEngine; 

public class ItemCircle : TPPlane {

public Transform MyTransform;

	// Use this for initialization
	void Start () {
	// Deactivate runs 10 seconds after the first start.
	StartCoroutine("Deactivate",10.0f);
	}
	 
	/// <summary>
	/// The mesh is hidden and shown together with the component.
	/// </summary>
	void OnDisable () {
	GetComponent<MeshRenderer>().enabled=false;
	}
	
	void OnEnable () {
	GetComponent<MeshRenderer>().enabled=true;
	}

	/// <summary>
	/// The circle switches itself off, and its mesh with it, after the delay.
	/// </summary>
	System.Collections.IEnumerator Deactivate (float delay) {
	yield return new WaitForSeconds(delay);
	enabled=false;
	}
}
