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
	public GUITexture FirePad;				// 오른쪽 패드
	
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
	/// Pressing the right pad fires the bumper bullet and the left bumper's landmine; the next shot
	/// waits until the recoil has cleared IsFire.
	/// </summary>
	IEnumerator GimmickBtn ()
	{
		while(true)
		{
			yield return TPScript.MouseDown(FirePad);
			if(!IsFire)
			{
				IsFire = true;
				LeftBumperControl.IsFire = true;
				Fire();
				BulletManager.FireBumperBullet();
			}
			yield return null;
		}
	}
	
	// ! 캡틴이 맞아 끌기가 풀리면 반동을 거둔다
	public void AnotherCap ()
	{
		rot = 0;
		RightFireRotX = 0;
		BumperTrans.localRotation = Quaternion.identity;
	}
	
	// ! 캡틴이 쓰러지면 더 쏘지 않는다
	public void TankDead ()
	{
		StopAllCoroutines();
		IsFire = false;
		AnotherCap();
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
