using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the touch colliders (col4 objects: its children) and whether each was hit. After a dash
/// or flash, ChkCol4ManagerListOn is off until the wait is over.
/// </summary>
public class Col4Mgr_Script : MonoBehaviour
{
	public static Col4Mgr_Script Instance;
	public Col4Mgr_Script MyScript;
	public string U_TankBuster = "TankBuster";		// 돌진 컬라이더 태그
	public bool[] ArrMgrUniqTouchHit = new bool[8];
	public bool ChkCol4ManagerListOn = true;

	void Awake()
	{
		Instance = MyScript = this;
	}

	public void SetVisibleAll(bool visible)
	{
		foreach (Collider c in GetComponentsInChildren<Collider>()) c.enabled = visible;
		foreach (Renderer r in GetComponentsInChildren<Renderer>()) r.enabled = visible;
	}

	public void RemoveObject()
	{
		foreach (Transform child in transform) Destroy(child.gameObject);
	}

	/// <summary>
	/// Clears the hit of each col4 object with the tag ("all": every one).
	/// </summary>
	public void ClearHitConditionByTag(string tag)
	{
		Collider[] cols = GetComponentsInChildren<Collider>();
		for(int i = 0; i < cols.Length && i < ArrMgrUniqTouchHit.Length; ++i)
			if(tag == "all" || cols[i].tag == tag) ArrMgrUniqTouchHit[i] = false;
	}

	public void SetWaitSecForHitAgainByTank(float sec)
	{
		StartCoroutine(WaitForHitAgain(sec));
	}

	IEnumerator WaitForHitAgain(float sec)
	{
		ChkCol4ManagerListOn = false;
		yield return new WaitForSeconds(sec);
		ChkCol4ManagerListOn = true;
	}
}
