/*
 * A pickup that recycles itself two seconds after each enable unless one of the three named
 * vehicles touches it first. A touch adds one to TPSetting.SBomb and to UI_Captain's count,
 * refreshes that GUI, plays the pickup sound and flash, and recycles it.
 */
using UnityEngine;
public class StormBombDrop : TPObject{
	public StormBombDrop MyStormBombDrop;
	public Transform MyTransform;
	public ParticleEmitter MyCircleEmitter;

	public int BoolIndex;
	
	private bool IsLife;

	public ItemRadar MyRadarScp;
	
	void OnEnable()
	{
		MyStormBombDrop = this;
		MyTransform = transform;
		
		StartCoroutine( 
		this.TPWaitForTime(2f, delegate(TPCode t) 
		{
			MyRecycle();
		}));
		
	}

	
	// 플레이어와 충돌시
	void OnTriggerEnter (Collider col)
	{
		if (col.name == "-----SpeedMotorLife-----" ||
			col.name == "-----FrontTankLife-----" ||
			col.name == "-----NormalMotorService-----")
		{
			Speeder.IsItemRun[9] = 1;
			TPSetting.SBomb++;
			UI_Captain.GStormBombCount++;
			UI_Captain.SetSMBombGUI();
			// Recycling deactivates the object, which stops its pending two-second timer, so
			// MyRecycle does not run a second time.
			MyRecycle();
			
			// 아이템 획득시 사운드 재생
			GameObject.Find("SoundManager").audio.PlayOneShot(Resources.Load("!!SOUND/ITEM/Magnet", typeof(AudioClip)) as AudioClip);
			
			//아이템 플래시
			EffectSystem.CreateEffect(197, TankLife.MyTransform.position, TankLife.MyTransform.rotation, TankLife.MyTransform);
		}
	}
	
	void MyRecycle()
	{
		MyRadarScp.HideRadar();
		MyCircleEmitter.emit = false;
		MyTransform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
		MyStormBombDrop.gameObject.SetActive(false);
		
	}
}
