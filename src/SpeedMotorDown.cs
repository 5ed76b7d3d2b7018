/*
 * Runs on every enable: it turns the landing light on, reruns Start, turns the call buttons back
 * on when IsEffect is set, and 0.6 seconds later may spawn effect 13 and start the first model
 * child.
 */
using UnityEngine;
public class SpeedMotorDown : TPObject{
	public Transform LandingLightTrans;
	public LandingLight MyLandingLight;
	public Transform MyTransform;
	public SpeedMotorDown MyScript;
	public Transform BumperMover;
	// 켜 두면 착륙할 때 호출 버튼을 모두 다시 켠다
	public static bool IsEffect = false;

	void Start ()
	{
		MyTransform = transform;
		
		// ! 이펙트 생성
		SpeedMotorLife.MyTransform.GetComponent<ModelEffectCreate>().CallChild();
	}
	
	
	//재생
	void OnEnable ()
	{
		// ! 라이트
		LandingLightTrans.gameObject.SetActive(true);
		MyLandingLight.gameObject.SetActive(true);
		
		if(!MyScript)
		{
			Debug.LogError ("스펙바일떄");
			MyScript = this;
		}
		
		// Calling Start here repeats the transform cache and the CallChild call on every enable,
		// not only the first.
		Start();
		
		// ! 이펙트 생성체크
		if(IsEffect)
		{
			ModelEffectCreate.AllButtonOn();
		}
		
		StartCoroutine( 
		this.TPWaitForTime(0.6f, delegate(TPCode t) 
		{
			if(BattleOptionManager.IsTutorial == false ) EffectSystem.CreateEffect(13, MyTransform.position, MyTransform.rotation, MyTransform);
			
			if (BattleOptionManager.ButtonState[2] == 0)
			{
				ModelEffectCreate.Instance.ActiveChild(0);
			}
		}) );
	} 
}
