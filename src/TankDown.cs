/*
 * Runs each time the tank's object is enabled: it may start the engine effect once, turns the
 * lights on, plays a sound and reruns Start. 0.6 seconds later it shows the tooltip and the
 * landing effects, and meanwhile it switches the satellite manager and both rotators off.
 */
using UnityEngine;
public class TankDown : TPObject{
	public Transform LandingLightTrans;
	public LandingLight MyLandingLight;
	public Transform MyTransform;
	public TankDown MyScript;
	// 켜 두면 착륙할 때 호출 버튼을 모두 다시 켠다
	public static bool IsEffect = false;
	
	void Start ()
	{
		MyTransform = transform;
		
		// ! 이펙트 생성
		TankLife.MyTransform.GetComponent<ModelEffectCreate>().CallChild();
	}
	

	
	//재생
	void OnEnable ()
	{
		// The zero-second wait runs this after enabling finishes, and clearing TankLife.IsEffect
		// means only the landing right after a TouchEvent tank call gets the engine effect.
		StartCoroutine( 
		this.TPWaitForTime(0f, delegate(TPCode t) 
		{
			if(TankLife.IsEffect)
			{
				TankLife.IsEffect = false;
				
				TankHandler.Instance.OnOffHandler_EngineEffect(1);
				EffectSystem.CreateEffect(4, MyTransform.position, MyTransform.rotation, MyTransform);
			}
		}
		));
		
		// ! 라이트
		LandingLightTrans.gameObject.SetActive(true);
		MyLandingLight.gameObject.SetActive(true);
		
		GameObject.Find("SoundManager").audio.PlayOneShot(Resources.Load("!!SOUND/C_SOUND/Col", typeof(AudioClip)) as AudioClip);
		
		if(!MyScript)
		{
			Debug.LogError ("스펙바일떄");
			MyScript = this;
		}
		
		// Start reruns on each enable, so MyTransform is cached before the delayed effects read
		// it.
		Start();
		
		// ! 이펙트 생성체크
		if(IsEffect)
		{
			ModelEffectCreate.AllButtonOn();
		}
		
		StartCoroutine( 
		this.TPWaitForTime(0.6f, delegate(TPCode t) 
		{
			// 툴팁
			ToolTip.MyScript.StartCoroutine("ToolTipLostTimer");
			
			ToolTip.MyScript.StartCoroutine(ToolTip.MyScript.ToolTiper(TPCode.WhatTimeIsNow(), 2));
			
			EffectSystem.CreateEffect(2, MyTransform.position, MyTransform.rotation * Quaternion.Euler(180, 0, 0));  // 착륙시
			EffectSystem.CreateEffect(97, MyTransform.position, MyTransform.rotation);  // 착륙시
			for (int i = 0; i < 12; ++i) 
				EffectSystem.CreateEffect(253, MyTransform.position, MyTransform.rotation); 
			
			for (int i = 0; i < 6; ++i) 
				EffectSystem.CreateEffect(254, MyTransform.position, MyTransform.rotation); 
			
			if(BattleOptionManager.ButtonState[2] == 0)
			{
				ModelEffectCreate.Instance.ActiveChild(0);
			}

		}));
		
		// TankSelect.TouchEvent turns these three back on when the satellites are called.
		TotalGame.MyScript.SatLitManagerScp.enabled = false;
		TotalGame.MyScript.SatLitManagerScp.SatLitScpARot.enabled = false;
		TotalGame.MyScript.SatLitManagerScp.SatLitScpBRot.enabled = false;
	}
}
