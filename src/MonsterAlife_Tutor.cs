using UnityEngine;
using System.Collections;
	
/// <summary>
/// Tutorial monster A. It dies on its first laser hit, then plays its effects and recycles after
/// 1.5 s.
/// </summary>
public class MonsterAlife_Tutor : TPObject {

	//몬스터의 속성을 정의한다.
	public Transform MyTransform;
	public SphereCollider MySphereCollider;
	public MonsterAlife_Tutor MonsterAScript;
	public Transform MyShadow;
	public MeshRenderer MyShadowRenderer;
	bool OnLaser;
	public bool IsDead;
	string entercolname;
	float RandomTime;
	public Animation MyAnimation;
	int LandBombIndex;
	bool IsChase;
	float MyMoveSpeed;
	int RandomSpeed;
	public ParticleEmitter MyLaserHitEmitter1;
	public ParticleEmitter MyLaserHitEmitter2;
	float CamDistance;
	float PreDistance;
	public MonsterRadar MyRadarScp;

	public Mission2 Mis2Scp;
	public Collider MyCollider;
	public ParticleEmitter MyRaserEmitter;
	// Makes the monster's death effects and recycles it: the monster itself in the scene.
	public MonsterAlife_Tutor MyCreateDieObject;
	// Chase speed, taken when the monster is switched on (Mission4 sets it before).
	public float Speed = 2.0f;

	void Start () {
		//몬스터의 속성을 초기화한다.
		if (Randomize.Range (0, 2) == 0) {
			RandomSpeed = 4;
		} else {
			RandomSpeed = 6;
		}
		IsChase = false;
		IsDead = false;
		OnLaser = false;
		// LandBombIndex is copied from the current stage's mission script. It stays 0 for any
		// stage other than Mission1 to Mission4.
		if(GameManager.MyGameStage == GameStage.Mission1){
			LandBombIndex = MissionManager.MissionScript1.NearIndex;
		} else if(GameManager.MyGameStage == GameStage.Mission2){
			LandBombIndex = MissionManager.MissionScript2.NearIndex;
		} else if(GameManager.MyGameStage == GameStage.Mission3){
			LandBombIndex = MissionManager.MissionScript3.NearIndex;
		} else if(GameManager.MyGameStage == GameStage.Mission4){
			LandBombIndex = MissionManager.MissionScript4.NearIndex;
		}
		// A monster spawned while the player is dead is killed straight away, with collisions off.
		// It takes the non-laser effect path.
		if (GameManager.MyGameState == GameState.DIE) {
			MyCollider.enabled = false;
			CheckDeath(1);
		} else {
			MyCollider.enabled = true;
		}
	}
	void OnEnable () {
		MyMoveSpeed = Speed;
	}
	
	void OnDisable () {
	}

	/// <summary>
	/// While play is on, a living monster faces the captain and runs at him.
	/// </summary>
	void Update () {
		if (IsDead == false && GameControl.IsOnPlayer) {
			MyTransform.LookAt(MissionManager.PlayerTrans);
			MyTransform.position = Vector3.MoveTowards(MyTransform.position, MissionManager.PlayerTrans.position, MyMoveSpeed * Time.deltaTime);
		}
	}

	/// <summary>
	/// Only marks the monster as chasing. It does not kill it, unlike monster B.
	/// </summary>
	public void StormBombAct () {//레이더로 호출되는 함수
		if(IsDead == false){
			if(IsChase == false){
				IsChase = true;
			}
		}
	}

	void OnTriggerEnter (Collider col) {//몬스터는 이벤트 함수가 MonoBehavior 부모클래스가 아니므로 collider도 엔진의 것으로 변경한다.
		//트리거를 입장하면 트리거의 태그이름을 저장하고.
		entercolname = col.gameObject.tag;
		// OnLaser ensures a single kill even if several laser colliders enter during the same
		// frame.
		if(entercolname == "Laser_Effect"){//레이저와 겹치며 태그네임이 Laser_Effect일 경우
			if(IsDead == false){
				if(OnLaser == false){
					OnLaser = true;
					CheckDeath(3);
				}
			}
		}
	}
	
	/// <summary>
	/// cause 1 means the monster died on spawn during player death. It also sets the left control's
	/// MonIndex to 2.
	/// </summary>
	void CheckDeath (int cause) {
		// IsDead makes repeated calls do nothing, so the effects and recycle coroutines start only
		// once.
		if(IsDead == false){
			IsDead = true;
			if(MyShadowRenderer != null) MyShadowRenderer.enabled = false;
			if(cause == 1) MissionManager.LeftControlScript.MonIndex = 2;
		}else{
			return;
		}
		// A laser death shows the two laser-hit emitters. Any other death shows MyRaserEmitter.
		if(OnLaser == true){
			MyLaserHitEmitter1.emit = true;
			MyLaserHitEmitter2.emit = true;
		}else{
			MyRaserEmitter.emit = true;
		}
		SetDieInfo ();
		StartCoroutine (MyCreateDieObject.DieObjectEffect());
		StartCoroutine (MyCreateDieObject.Recycle(1.5f));
	}

	void SetDieInfo () {
		MyCollider.enabled = false;
		MyAnimation.Stop();
	}

	void MyRecycle () {
		LobbyBGMScp.IfVolume = false;
		StageManager.StageIncreaser();
	}

	/// <summary>
	/// Blood where the monster fell.
	/// </summary>
	public IEnumerator DieObjectEffect () {
		ParticleManager.FireBloodMonsterA(MyTransform.position);
		yield return null;
	}

	/// <summary>
	/// After the delay the monster counts as recycled and leaves the field.
	/// </summary>
	public IEnumerator Recycle (float delay) {
		yield return new WaitForSeconds(delay);
		MyRecycle();
		gameObject.SetActive(false);
	}
	
}//Root
