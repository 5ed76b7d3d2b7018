using UnityEngine;
using System.Collections;

public class RightBumperControl : TPObject
{
	public static bool IsFire = false;
	
	public Transform MyTransform;
	public Transform BumperTrans;
	
	public static float RightFireRotX;
	
	private float rot;
	
	public AudioClip CBB_Shoot;
	
	void OnEnable ()
	{
		StartCoroutine(GimmickBtn());	
	}
	
	void Start ()
	{
		
	}
	
	void Fire ()
	{
		gameObject.GetComponent<AudioSource>().PlayOneShot(CBB_Shoot);
		rot = 45;
		StartCoroutine(RightBumperFireDelegate());
	}
	
	/// <summary>
	/// rot starts at 45 and eases toward 0 at three times delta time per frame. The loop stops
	/// below 3, and IsFire clears 0.3 s later so another shot can start.
	/// </summary>
	IEnumerator RightBumperFireDelegate ()
	{ 
		yield return TPScript.Start();
		yield return TPScript.To(0.3f,"localPosition",new Vector3(0.17f,- 0.21f,-0.77f));
		yield return TPScript.To(0.1f,"localPosition",new Vector3(0.17f,-0.21f,-0.74f));
		while(rot > 3) 
		{
			
			rot = Mathf.Lerp(rot,0,Time.deltaTime * 3f);
			// This is a static field, so every reader sees the same recoil value.
			RightFireRotX = rot;
			
			BumperTrans.localRotation = Quaternion.Euler(0,0,0);
			yield return new WaitForEndOfFrame();
		}
		yield return new WaitForSeconds(0.3f);
		IsFire = false;
	}
	

}
