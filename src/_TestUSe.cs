/*
 * Each frame draws a horizontal line segment 2.54 units wide, centred 1.4 units below this
 * transform's world position.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
[Serializable()]
public class _TestUSe : MonoBehaviour
{
	
	public Transform MyTransform;
	public LineRenderer MyLineRenderer;
	public float ShackVec3;
	private int waitk;
	
	private void OnEnable()
	{
	}
	
	private void Update()
	{
		// Example: with the transform at (0,0,0), the ends are (1.27,-1.4,0) and (-1.27,-1.4,0).
		this.MyLineRenderer.SetPosition(0, Vector3.zero + this.MyTransform.position + Vector3.right * 1.27F + Vector3.up * -1.4F);
		this.MyLineRenderer.SetPosition(1, Vector3.zero + this.MyTransform.position + Vector3.right * -1.27F + Vector3.up * -1.4F);
	}

}
