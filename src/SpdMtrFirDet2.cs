/*
 * Counts Monster-tagged colliders inside this trigger in a static count, separate from
 * SpdMtrFirDet1's. On each entry it sends MonCheck to the monster and restarts FireR's FireRing.
 */
using UnityEngine;

public class SpdMtrFirDet2 : MonoBehaviour
{
	public static int ColCnt = 0;
	public Transform FireR;
	
	void Start () 
	{
	
	}
	
	void OnEnable ()
	{
		
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Monster")
		{
			ColCnt = ColCnt + 1;
			col.gameObject.BroadcastMessage("MonCheck");
			// Toggling the component off and on again reruns its OnDisable and OnEnable handlers.
			FireR.gameObject.GetComponent<FireRing>().enabled = false;
			FireR.gameObject.GetComponent<FireRing>().enabled = true;
		}
	}
	
	// 나간 몬스터는 센 수에서 뺀다
	void OnTriggerExit (Collider col)
	{
		if(col.gameObject.tag == "Monster") ColCnt = ColCnt - 1;
	}
}
