using UnityEngine;
using System.Collections;

/// <summary>
/// Monster B. It dies on a laser hit or a storm bomb and releases its talk slot when it dies.
/// </summary>
public class MonsterBLife_Pre : TPObject {
	//몬스터B의 속성을 정의한다.
	public Transform MyTransform;
	public MonsterBLife_Pre MonsterBScript;
	public SphereCollider MySphereCollider;
	public Transform MyShadow;
	int thismonsterlife = 2;
	bool OnLaser;
	float JumpDistance;
	string entercolname;
	/// <summary>
	/// Used as an index into MonsterBTalk's arrays, so it must be within their bounds.
	/// </summary>
	public int BoolIndex;//몬B 색깔
	bool IsDead; //몬B의 생존여부
	float RandomTime; //그냥 랜덤타임(쓰지는 않음)
	bool IsRoll; //몬B의 구르는 모습 여부
	int LandBombIndex; //몬B가 가까이에 지뢰를 체크하는 인덱스
	int RollStopCount;
	float MyMoveSpeed;
	bool IsChase; //몬B가 구르기 모션에서 추적중인지 여부
	bool IsEat; //몬B가 플레이어를 먹었는지 여부
	float ChargeTime; //몬B의 차지 기본 체크 타임
	float ChargeBaseTime; //몬B의 차지 체크용 기본시간
	float ChargeAddTime; //몬B의 차지모션 연산용 +시간
	float ChargeLookTime; //몬B의 차지 정지용 타임
	public Animation MyAnimation;
	Transform EatTransform;
	float CamDistance;
	public ParticleEmitter MyRotateEmitter; //몬B의 이펙트
	public ParticleEmitter MyLaserHitEmitter1; //몬B의 이펙트
	public ParticleEmitter MyLaserHitEmitter2; //몬B의 이펙트
	public GUITexture MyCaptions;
	public Transform CaptionTrans; //몬B의 데이터 캡션
	bool IsCaption;
	public Camera MyCamera;
	MonsterRadar MyRadarScp; //몬B의 레이더 스크립트
	public GUITexture MyRadar;
	GameObject MonGObj;
	Transform TempTrans;
	GameObject TempGObj;
	public Collider MyCollider;
	public ParticleEmitter MyRaserEmitter; //몬B가 레이저 외의 것에 죽을 때의 이펙트
	public MonsterBLife_Pre MyCreateDieObject; //몬B의 폭사와 재생성을 맡는 스크립트
	public MonsterManager_Pre MyGameManagerScript;
	
	void Start () {
		//몬B의 속성을 초기화한다.
		IsCaption = false;
		IsChase = false;
		IsDead = false;
		IsEat = false;
		if(GameManager.MyGameState == GameState.DIE){
			MyCollider.enabled = false;
		}else{
			MyCollider.enabled = true;
		} 
	}
	
	void OnDisable () {
	}
	
	void OnEnable () {
	}
	
	void OnTriggerEnter (Collider col) {//몬B의 충돌

		entercolname = col.gameObject.tag;
		//엔진은 충돌판정을 collider로 하기때문에 함수에 대응하는 오브젝트 태그 값으로 검사한다.
		if(entercolname == "Laser_Effect"){
			//레이저와 겹치며 태그네임이 Laser_Effect일 경우에
			if(IsDead == false){
				if(OnLaser == false){
					OnLaser = true;
					CheckDeath();
				}
			}
		}
	}
	
	void OnTriggerExit (Collider col) {//몬B의 충돌

		// Leaving the caption area clears IsCaption, so the caption can show again on the next
		// entry.
		if(col.gameObject.tag == "CaptionArea"){
			if(IsCaption == true){
				IsCaption = false;
			}
		}
	}
	
	/// <summary>
	/// Guarded by IsDead, so a storm bomb and a laser hitting together still kill the monster once.
	/// </summary>
	void CheckDeath () {
		//몬B의 사망 여부를 체크하여
		if(IsDead == false){
		    IsDead = true;
		    if(MyShadow != null) MyShadow.renderer.enabled = false;
		}
		else{
			return;
		}
		
		//몬B의 이펙트를 터뜨리고
		if(OnLaser == true){
			MyLaserHitEmitter1.emit = true;
			MyLaserHitEmitter2.emit = true;
		}else{
			MyRaserEmitter.emit = true;
		}
		
		//몬B의 통신을 끊는다.
		MonsterBTalk.BoolIndex[BoolIndex] = false;
		MonsterBTalk.RandomBool = false;
		MonsterBTalk.MyIndex[BoolIndex] = -1;
		
		//몬B의 죽음 정보를 세팅하고
		SetDieInfo ();
		//몬B의 폭사이펙트를 생산한다.
		StartCoroutine (MyCreateDieObject.DieObjectEffect());
		//몬B의 재생성 스크립트로 교체한다.(1.5초뒤에)
		StartCoroutine (MyCreateDieObject.Recycle(1.5f));
	}
	
	public void StormBombAct () {
		//몬B가 스톰폭탄 아이템에 데미지를 입으면
		MonsterBTalk.IfAIPSCount = 0;//스톰폭탄 맞을시 몬B가 죽는 대사 뽑지않도록 카운트 호출
		CheckDeath();//몬B의 죽음 체크 함수에 진입
	}
	
	void SetDieInfo () {
		//몬B의 죽은 정보를 세팅하여
		MyCollider.enabled = false;
		//몬B의 움직임을 멈추고
		MyAnimation.Stop();
	}
	
	void MyRecycle () {
	}
	
	/// <summary>
	/// B's death blast: its blood from ParticleManager's pool.
	/// </summary>
	public IEnumerator DieObjectEffect () {
		ParticleManager.FireBloodMonsterB(MyTransform.position);
		yield break;
	}
	
	/// <summary>
	/// Delay seconds after its death the kill counts (B's own count and the score), B is ready for
	/// its next spawn and goes back to its pool slot; CheckOffB frees the slot.
	/// </summary>
	public IEnumerator Recycle (float Delay) {
		yield return new WaitForSeconds(Delay);
		MyGameManagerScript.DeadMonsterNum(2);
		MonsterManager_Pre.RollForDrops(MyTransform.position);
		IsDead = false;
		OnLaser = false;
		MyCollider.enabled = true;
		gameObject.SetActive(false);
		MonsterManager_Pre.CheckOffB(System.Array.IndexOf(MonsterManager_Pre.MonsterBScripts, this));
	}
	
	void MonCheck () {
		//몬B가 로켓이나 불의 고리에 맞으면 죽음을 체크한다.
		CheckDeath();
	}
	
	void MonBoom (int Index) {
		Particle_SpawnManager.FireRocketExplosion(MyTransform.position, Index);
	}
}
