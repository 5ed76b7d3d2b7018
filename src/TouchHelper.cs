using UnityEngine;

/// <summary>
/// What the current touch rests on: the collider that the main camera's ray through it hits.
/// </summary>
public static class TouchHelper
{
	public static Collider TouchEventNowTargetCol
	{
		get
		{
			RaycastHit hit;
			if(Input.touchCount > 0 && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100)) return hit.collider;
			return null;
		}
	}

	public static bool IsHit(Collider col)
	{
		return col != null && col == TouchEventNowTargetCol;
	}

	public static bool IsHit(string tag)
	{
		Collider col = TouchEventNowTargetCol;
		return col != null && col.tag == tag;
	}
}
