using System;
using System.Collections;
using UnityEngine;

public partial class MonsterLife_Pre : TPObject
{
  public int BoolIndex;
  private int LandBombIndex;
  private string Monster_A;
  private string Monster_B;
  private string Monster_C;
  private string Monster_D;
  private bool OnLaser;
  public MonsterLife_Pre MonsterAScript;
  public bool IsDead;
  public Transform MyShadow;
  public MeshRenderer MyShadowRenderer;
  public Transform MyTransform;
  private string entercolname;
  private float RandomTime;
  public Animation MyAnimation;
  private bool IsChase;
  private float MyMoveSpeed;
  private int RandomSpeed;
  public SphereCollider MySphereCollider;
  public ParticleEmitter MyLaserHitEmitter1;
  public ParticleEmitter MyLaserHitEmitter2;
  private float CamDistance;
  private float PreDistance;

  private void Start()
  {
    // Truncated to int, so with MonsAniSpd capped at 1 this is always 0; it only varies if the cap
    // is raised above 1.
    this.RandomSpeed = (int)UnityEngine.Random.Range(0f, MonsterManager_Pre.MonsAniSpd);
    // The int overload of Random.Range excludes its upper bound, so this yields 0 to 3 before the
    // floor of 1 below.
    this.RandomTime = UnityEngine.Random.Range(0, 4);
    if ((this.RandomTime < 1))
    {
      this.RandomTime = 1;
    }
    // RandomTime becomes an absolute Time.time deadline, 1 to 3 seconds from now.
    this.RandomTime = (UnityEngine.Time.time + this.RandomTime);
    // At 30 or more total kills, new monsters skip idling and chase at once with a fixed speed and
    // a 1 second delay.
    if ((MonsterManager_Pre.KillCount[0] < 30))
    {
      this.StartCoroutine(this.Idle());
    }
    else
    {
      this.RandomTime = (UnityEngine.Time.time + 1f);
      this.MyMoveSpeed = 2f;
      this.IsChase = true;
      this.StartCoroutine(this.Chase());
    }
  }

  /// <summary>
  /// A dead monster's disable (its Recycle) counts the kill; a live one's, as at scene teardown,
  /// counts nothing.
  /// </summary>
  private void OnDisable()
  {
    int drillKillTarget;

    if (this.IsDead == false)
    {
      return;
    }
    // The increment and save come before the drill check, so the check sees the post-kill count.
    MonsterManager_Pre.KillCount[0] = (MonsterManager_Pre.KillCount[0] + 1);
    MonsterManager_Pre.SwitchTarget(0);
    TPPlayerPrefs.SetInt("BossKillCount", "Save", MonsterManager_Pre.KillCount[0]);
    // With DrillIndex 0 and DrillLoadInterval 50, drillKillTarget is 50: from 45 kills the +1 to +5
    // branches announce the drill, and at 50 the equality branch brings it.
    if ((MonsterManager_Pre.DrillLoadInterval <= MonsterManager_Pre.KillCount[0] + 5) && (MonsterManager_Pre.DrillIndex < 1))
    {
      drillKillTarget = (MonsterManager_Pre.DrillLoadInterval * (MonsterManager_Pre.DrillIndex + 1));
      if ((MonsterManager_Pre.KillCount[0] + 5) == drillKillTarget)
      {
        GameControl.CurrentGameState = Constants.GAME_STATE_BEFORE_PREPARE_DRILL;
        return;
      }
      if ((MonsterManager_Pre.KillCount[0] + 4) == drillKillTarget)
      {
        GameControl.CurrentGameState = Constants.GAME_STATE_BEFORE_PREPARE_DRILL;
        return;
      }
      if ((MonsterManager_Pre.KillCount[0] + 3) == drillKillTarget)
      {
        GameControl.CurrentGameState = Constants.GAME_STATE_BEFORE_PREPARE_DRILL;
        return;
      }
      if ((MonsterManager_Pre.KillCount[0] + 2) == drillKillTarget)
      {
        GameControl.CurrentGameState = Constants.GAME_STATE_BEFORE_PREPARE_DRILL;
        return;
      }
      if ((MonsterManager_Pre.KillCount[0] + 1) == drillKillTarget)
      {
        GameControl.CurrentGameState = Constants.GAME_STATE_BEFORE_PREPARE_DRILL;
        return;
      }
      // At exactly the target, for example 50 kills, the game moves straight to ON_PREPARE_DRILL.
      if (MonsterManager_Pre.KillCount[0] == drillKillTarget)
      {
        GameControl.CurrentGameState = Constants.GAME_STATE_ON_PREPARE_DRILL;
      }
    }
  }

  private void OnEnable()
  {
    // OnEnable resets the monster: it stops coroutines left from its previous life and moves it to
    // the origin, so the spawner must set the position after enabling.
    TPMessageManager.Broadcast("C_OnMonsterAActiveOn");
    this.StopAllCoroutines();
    base.transform.position = UnityEngine.Vector3.zero;
    TPMessageManager.Broadcast("C_DrillCalculateMonster");
  }

  private void OnTriggerEnter(Collider col)
  {
    this.entercolname = col.name;
    // Laser hits choose the death path by BoolIndex first; the collider name is checked only when
    // BoolIndex is not 1, 2 or 3.
    if ((col.tag == "Laser"))
    {
      if (this.BoolIndex == 1)
      {
        this.SetDieInfo();
        this.LandBombIndex = TPPlayerPrefs.GetBool("LandBombOn", "Save");
      }
      else
      {
        if (this.BoolIndex == 2)
        {
          this.SetDieInfo();
        }
        else
        {
          if (this.BoolIndex == 3)
          {
            this.SetDieInfo();
          }
          else
          {
            if (col.name == "CaptainIceBomb(Clone)")
            {
              ParticleManager.FireBloodMonsterA(this.MyTransform.position);
              ParticleManager.FireBloodMonsterB(this.MyTransform.position);
              ParticleManager.FireBloodMonsterC(this.MyTransform.position);
              this.StopAllCoroutines();
              // The count passed to CheckDeath sets the flash length: each step takes 0.2 s, so 1
              // gives 0.2 s, 10 gives 2 s and 40 gives 8 s.
              this.StartCoroutine("CheckDeath", 1);
            }
            else
            {
              if (col.name == "BulletCaptainFire(Clone)")
              {
                this.StopAllCoroutines();
                GamePlayMain.MonsterSlowUpdate(0);
                this.StartCoroutine("CheckDeath", 10);
              }
              else
              {
                if (col.name == "BossBullet_M2(Clone)")
                {
                  Particle_SpawnManager.FireRocketExplosion(this.MyTransform.position);

                  this.StopAllCoroutines();
                  this.StartCoroutine("CheckDeath", 40);
                }
              }
            }
          }
        }
      }
    }
    else
    {
      if (((col.tag == "LaserUpDrill") && (GamePlayMain.BossDrillOn)))
      {
        this.OnLaser = true;
        // Starts CheckDeathX100 by name; each LaserUpDrill contact during the drill phase starts
        // another one.
        this.StartCoroutine("CheckDeathX100");
      }
    }
  }

  /// <summary>
  /// Alternates red and blue broadcasts every 0.1 s, index times, then recycles unless IsDead was
  /// set meanwhile. Zero or negative index recycles at once.
  /// </summary>
  private IEnumerator CheckDeath(int index)
  {
    while (index > 0)
    {
      if (index > 0)
      {
        TPMessageManager.Broadcast("C_DyingOneRed");
      }
      yield return new WaitForSeconds(0.1f);
      TPMessageManager.Broadcast("C_DyingOneBlue");
      yield return new WaitForSeconds(0.1f);
      index = (index - 1);
    }
    if (this.IsDead == false)
    {
      ParticleManager.FireBloodMonsterA(this.MyTransform.position);
      this.StartCoroutine("Recycle");
    }
  }

  /// <summary>
  /// Unlike OnTriggerEnter, BoolIndex 4 dies here and BoolIndex 1 only reads the land-bomb flag.
  /// </summary>
  public void StormBombAct()
  {
    if (this.BoolIndex == 1)
    {
      this.LandBombIndex = TPPlayerPrefs.GetBool("LandBombOn", "Save");
    }
    else
    {
      if (this.BoolIndex == 2)
      {
        this.SetDieInfo();
      }
      else
      {
        if (this.BoolIndex == 3)
        {
          this.SetDieInfo();
        }
        else
        {
          if (this.BoolIndex == 4)
          {
            this.SetDieInfo();
          }
        }
      }
    }
  }

  /// <summary>
  /// Stopping first keeps an earlier, longer death countdown from running next to the new 0.8 s
  /// one.
  /// </summary>
  private void SetDieInfo()
  {
    this.StopAllCoroutines();
    this.StartCoroutine("CheckDeath", 4);
  }

  private void MyRecycle()
  {
    ParticleManager.FireBloodMonsterA(this.MyTransform.position);
    this.StartCoroutine("Recycle");
  }

  private MonsterRadar MyRadarScp;
  public GUITexture MyRadar;


  private GameObject MonGObj;
  private Transform TempTrans;
  private GameObject TempGObj;

  public MonsterManager_Pre MyGameManagerScript;

  /// <summary>
  /// Stands until RandomTime (Chase waits for it), then chases at a speed of 2 plus RandomSpeed.
  /// </summary>
  private IEnumerator Idle()
  {
    this.MyMoveSpeed = 2f + this.RandomSpeed;
    this.IsChase = true;
    return this.Chase();
  }

  /// <summary>
  /// From RandomTime on, runs at the target that SwitchTarget chose, MyMoveSpeed times ten units
  /// a second, slowed by GamePlayMain's slow level.
  /// </summary>
  private IEnumerator Chase()
  {
    while (UnityEngine.Time.time < this.RandomTime)
    {
      yield return null;
    }
    while (this.IsChase)
    {
      Transform target = MonsterManager_Pre.TargetTransform;
      this.MyTransform.LookAt(target);
      this.MyTransform.position = UnityEngine.Vector3.MoveTowards(this.MyTransform.position, target.position, this.MyMoveSpeed * 10f / (1 + GamePlayMain.MonsterSlow) * UnityEngine.Time.deltaTime);
      yield return null;
    }
  }

  /// <summary>
  /// The drill's laser: the monster flashes for 100 steps (20 s) before it dies.
  /// </summary>
  private IEnumerator CheckDeathX100()
  {
    return this.CheckDeath(100);
  }

  /// <summary>
  /// Counts the kill with the manager (A's own count and the score), marks the monster dead and
  /// puts it back in its pool slot; OnDisable then counts the total. The slot frees through
  /// CheckOffA, which starts the next wave once every A is down.
  /// </summary>
  private IEnumerator Recycle()
  {
    this.MyGameManagerScript.DeadMonsterNum(1);
    MonsterManager_Pre.RollForDrops(this.MyTransform.position);
    this.IsDead = true;
    base.gameObject.SetActive(false);
    MonsterManager_Pre.CheckOffA(Array.IndexOf(MonsterManager_Pre.MonsterAScripts, this));
    yield break;
  }

  /// <summary>
  /// A rocket or the speed motor's fire ring hit it: monster A dies to any hit.
  /// </summary>
  private void MonCheck()
  {
    this.SetDieInfo();
  }

  /// <summary>
  /// The rocket's blast shows on the monster: the big one (1) from the CBB pool.
  /// </summary>
  private void MonBoom(int Index)
  {
    Particle_SpawnManager.FireRocketExplosion(this.MyTransform.position, Index);
  }
}
