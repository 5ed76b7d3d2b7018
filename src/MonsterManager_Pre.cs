/*
 * Keeps the monster pools and the game-wide kill counts in static arrays, so monsters, drop code
 * and other scripts reach them without a reference. Awake loads the saved counts and derives the
 * rate bonuses, the speed spread and the idle timings for the game mode. Start fills the pools,
 * and GenerateAllMon turns on each pooled monster not already out and places it around the camera.
 * Deaths come back through DeadMonsterNum, the CheckOff counters and SwitchTarget. The last
 * monster of a kind's wave going off broadcasts C_MonsterAActiveOff, which spawns the next wave.
 * The total kill count also picks the chase target and drives the drill threshold.
 */
using System;
using UnityEngine;

public class MonsterManager_Pre : MonoBehaviour
{
  /// <summary>
  /// Awake fills slots 0 to 2 from the three public target fields, and SwitchTarget chooses among
  /// those three.
  /// </summary>
  public static Transform[] ChaseTarget = new Transform[25];
  /// <summary>
  /// These arrays are sized by MonAMax, declared below; a const is a compile-time value, so its
  /// place in the class does not matter. Slot i of the A arrays matches slot i of MonsterAScripts
  /// and MonsATrans as Start fills them.
  /// </summary>
  public static int[] MonsterAlife = new int[MonAMax];
  public static bool[] MonAChase = new bool[MonAMax];
  public static Transform[] MonsATrans = new Transform[MonAMax];
  public static bool[] MonADead = new bool[MonAMax];
  public static MonsterLife_Pre[] MonsterAScripts = new MonsterLife_Pre[MonAMax];
  /// <summary>
  /// Index 0 is the total that drives the drill threshold and SwitchTarget; 1 to 5 are the per-kind
  /// counts that DeadMonsterNum raises by kind index (1 A to 5 E). Awake loads all six from their
  /// save keys.
  /// </summary>
  public static int[] KillCount = new int[6];
  /// <summary>
  /// Loaded in Awake; SaveOnExit writes index 0 itself and hands the other two over to
  /// SpeedMotorLife and TankLife.
  /// </summary>
  public static int[] KillCountAc = new int[3];

  /// <summary>
  /// Pool sizes for Start and GenerateAllMon; B has no constant and loops to MonsterBTrans.Length,
  /// which is 4.
  /// </summary>
  public const int MonAMax = 25;
  public const int MonCMax = 4;
  public const int MonDMax = 3;
  public const int MonEMax = 15;

  private float ModeAMonsAmiSpd;
  private float ModeBMonsAmiSpd;
  private float ModeCMonsAmiSpd;
  private float cameraSmoothing;
  private float DisBetween;
  /// <summary>
  /// Loop counter kept as a field because Pool stores into Trans[this.i] and Spawn picks the
  /// quadrant from this.i % 4. Both must therefore be called from inside a loop that sets it.
  /// </summary>
  private int i;
  private int SpawnACount;
  private int SpawnBCount;
  private int SpawnCCount;
  private int SpawnDCount;
  private bool MySpawnA;
  private bool MySpawnC;
  private bool MySpawnD;
  public static float DetectDis;
  public Transform SpawnPos1;
  public Transform SpawnPos2;
  public Transform SpawnPos3;
  public Transform SpawnPos4;
  public Transform SpawnPos5;
  public Transform SpawnPos6;
  public Transform SpawnPos7;
  public Transform SpawnPos8;
  private int GroupIndex;

  /// <summary>
  /// Upper bound of the random extra speed each A draws in its Start; Awake sets it from
  /// RateCount[0].
  /// </summary>
  public static float MonsAniSpd = 0;

  /// <summary>
  /// RateCount and BonusRate are derived from the saved total in Awake; see the example there.
  /// </summary>
  public static int[] RateCount = new int[3];
  public static float[] BonusRate = new float[3];
  public static Transform targetCaptain;
  public static Transform targetTank;
  public static Transform targetBumper;
  /// <summary>
  /// The transform every chasing A runs at; Awake points it at the captain, and SwitchTarget
  /// reassigns it after kills.
  /// </summary>
  public static Transform TargetTransform;
  public Transform targetCaptainPub;
  public Transform targetTankPub;
  public Transform targetBumperPub;

  // Monster A
  private bool MonASeigeSearch;
  private bool MonAGroupSearch;
  private bool MonASearch;
  private int MonASearchIndex;
  /// <summary>
  /// Besides the starting life, these defaults are what DeadMonsterNum adds to the score per kill:
  /// 55 for A, 350 for B and D, 180 for C, 700 for E.
  /// </summary>
  public static int MonsterADefaultLife = 55;
  public static string MonARun;       // Stores the animation names
  public static string MonADie;
  public static string MonAIdle;

  public static float MonAIdleFreqMax;
  public static float MonAIdleFreqMin;
  public static float MonAIdleTimeMax;
  public static float MonAIdleTimeMin;
  /// <summary>
  /// Awake writes the ModeA values for A and C, picked by GameControl.CurrentGameMode.
  /// </summary>
  public static float ModeAMonAIdleFreqMax;
  public static float ModeAMonAIdleFreqMin;
  public static float ModeAMonAIdleTimeMax;
  public static float ModeAMonAIdleTimeMin;
  public static float ModeBMonAIdleFreqMax;
  public static float ModeBMonAIdleFreqMin;
  public static float ModeBMonAIdleTimeMax;
  public static float ModeBMonAIdleTimeMin;
  public static float ModeCMonAIdleFreqMax;
  public static float ModeCMonAIdleFreqMin;
  public static float ModeCMonAIdleTimeMax;
  public static float ModeCMonAIdleTimeMin;

  /// <summary>
  /// 1 while A slot i is out (set by GenerateAllMon), 0 once CheckOffA frees it.
  /// </summary>
  public static int[] UseAArray = new int[MonAMax];
  /// <summary>
  /// OnAIndex counts the A spawned since the last wave reset and OffAIndex those that went off
  /// since then. CheckOffA compares them to find the wave's end and then zeroes both.
  /// </summary>
  public static int OnAIndex;
  public static int OffAIndex;
  public static MonsterBLife_Pre[] MonsterBScripts = new MonsterBLife_Pre[4];
  public static Transform[] MonsterBTrans = new Transform[4];
  public static int[] MonsterBlife = new int[4];
  public static int MonsterBDefaultLife = 350;
  public static bool[] MonsterBRotate = new bool[4];
  public static int[] MonsterBREatValue = new int[4];

  public static string MonBEat;
  public static string MonBJump;
  public static string MonBIdle;
  public static string MonBRotate;
  public static string MonBDie;
  public static int[] UseBArray = new int[25];
  public static int OnBIndex = 0;
  public static int OffBIndex = 0;
  public static MonsterCLife_Pre[] MonsterCScripts = new MonsterCLife_Pre[MonCMax];
  public static Transform[] MonsterCTrans = new Transform[MonCMax];
  public static int[] MonsterClife = new int[MonCMax];
  private bool MonCSeigeSearch;
  private bool MonCGroupSearch;
  private bool MonCSearch;
  private int MonCSearchIndex;
  public static int MonsterCDefaultLife = 180;
  public static string MonCWalk;
  public static string MonCFire;
  public static string MonCDie;
  public static string MonCIdle;

  public static int[] UseCArray = new int[25];
  public static int OnCIndex = 0;
  public static int OffCIndex = 0;
  public static float MonCIdleFreqMax;
  public static float MonCIdleFreqMin;
  public static float MonCIdleTimeMax;
  public static float MonCIdleTimeMin;
  public static float ModeAMonCIdleFreqMax;
  public static float ModeAMonCIdleFreqMin;
  public static float ModeAMonCIdleTimeMax;
  public static float ModeAMonCIdleTimeMin;
  public static float ModeBMonCIdleFreqMax;
  public static float ModeBMonCIdleFreqMin;
  public static float ModeBMonCIdleTimeMax;
  public static float ModeBMonCIdleTimeMin;
  public static float ModeCMonCIdleFreqMax;
  public static float ModeCMonCIdleFreqMin;
  public static float ModeCMonCIdleTimeMax;
  public static float ModeCMonCIdleTimeMin;

  // Monster D
  public static MonsterDLife_Pre[] MonsterDScripts = new MonsterDLife_Pre[MonDMax];
  public static Transform[] MonsterDTrans = new Transform[MonDMax];
  public static int[] MonsterDlife = new int[MonDMax];
  public static int[] MonsterDChaseIndex = new int[MonDMax];
  public static int MonsterDDefaultLife = 350;
  public static string MonDRun;
  public static string MonDDie;
  public static string MonDJump;
  public static string MonDIdle;
  public static float MonDIdleFreqMax;
  public static float MonDIdleFreqMin;
  public static float MonDIdleTimeMax;
  public static float MonDIdleTimeMin;
  public static float ModeAMonDIdleFreqMax;
  public static float ModeAMonDIdleFreqMin;
  public static float ModeAMonDIdleTimeMax;
  public static float ModeAMonDIdleTimeMin;
  public static float ModeBMonDIdleFreqMax;
  public static float ModeBMonDIdleFreqMin;
  public static float ModeBMonDIdleTimeMax;
  public static float ModeBMonDIdleTimeMin;
  public static float ModeCMonDIdleFreqMax;
  public static float ModeCMonDIdleFreqMin;
  public static float ModeCMonDIdleTimeMax;
  public static float ModeCMonDIdleTimeMin;
  public static int[] UseDArray = new int[25];
  public static int OnDIndex = 0;
  public static int OffDIndex = 0;

  // Monster E
  public static MonsterELife_Pre[] MonsterEScripts = new MonsterELife_Pre[MonEMax];
  public static Transform[] MonsterETrans = new Transform[MonEMax];
  public static int[] MonsterElife = new int[MonEMax];
  public static int MonsterEDefaultLife = 700;
  public static string MonERun;
  public static string MonEDie;
  public static string MonEIdle;

  // Drills
  public static bool[] DrillRadarOn = new bool[3];
  public static DrillLife[] DrillScripts = new DrillLife[3];
  public static GameObject[] DrillGobj = new GameObject[3];
  public static Transform[] DrillTrans = new Transform[3];
  public Transform[] DrillSpawnPosition;
  public static bool[] DrillSpawnPositionActive = new bool[8];
  public static int[] DrillPosIndex = new int[3];
  /// <summary>
  /// Loaded from the save in Awake. The drill check runs only while it is below 1, with a target of
  /// DrillLoadInterval times (DrillIndex + 1).
  /// </summary>
  public static int DrillIndex = 0;
  public static int DrillSetIndex = 0;
  private bool DrillRandomSet = false;
  public static int[] Drilllife = new int[3];
  public static int DrillDefaultLife = 2000;
  public static int DrillLoadInterval = 50;
  private bool FirstDrill = false;
  public static int[] DrillBosslife = new int[6];
  public static int DrillBossDefaultLife = 350;

  // Prefabs (GameObjects)
  public static GameObject MonAGObj;
  public static GameObject MonBGObj;
  public static GameObject MonCGObj;
  public static GameObject MonDGObj;
  public static GameObject MonEGObj;
  public static GameObject DrillGObj;

  public static void STB()
  {
  }

  private void Awake()
  {
    // The saved total is read first, because the rates, the speed spread and SwitchTarget's first
    // branch all depend on it.
    MonsterManager_Pre.KillCount[0] = TPPlayerPrefs.GetInt("BossKillCount", "Save");
    // Integer division steps each rate every 50, 75 and 100 kills. With 160 saved kills RateCount
    // is 3, 2 and 1, and BonusRate is 1.015, 1.01 and 1.005.
    MonsterManager_Pre.RateCount[0] = MonsterManager_Pre.KillCount[0] / 50;
    MonsterManager_Pre.RateCount[1] = MonsterManager_Pre.KillCount[0] / 75;
    MonsterManager_Pre.RateCount[2] = MonsterManager_Pre.KillCount[0] / 100;
    MonsterManager_Pre.BonusRate[0] = (1f + ((float)MonsterManager_Pre.RateCount[0] * 0.005f));
    MonsterManager_Pre.BonusRate[1] = (1f + ((float)MonsterManager_Pre.RateCount[1] * 0.005f));
    MonsterManager_Pre.BonusRate[2] = (1f + ((float)MonsterManager_Pre.RateCount[2] * 0.005f));
    // The target starts on the captain whatever the saved counts are; it only moves on at the next
    // SwitchTarget call.
    MonsterManager_Pre.TargetTransform = this.targetCaptainPub;
    MonsterManager_Pre.ChaseTarget[0] = this.targetCaptainPub;
    MonsterManager_Pre.ChaseTarget[1] = this.targetTankPub;
    MonsterManager_Pre.ChaseTarget[2] = this.targetBumperPub;
    MonsterManager_Pre.KillCount[1] = TPPlayerPrefs.GetInt("A_1", "Save");
    MonsterManager_Pre.KillCount[2] = TPPlayerPrefs.GetInt("B_Bumper", "Save");
    MonsterManager_Pre.KillCount[3] = TPPlayerPrefs.GetInt("C_Tank", "Save");
    MonsterManager_Pre.KillCount[4] = TPPlayerPrefs.GetInt("D_Crow", "Save");
    MonsterManager_Pre.KillCount[5] = TPPlayerPrefs.GetInt("E_3", "Save");
    MonsterManager_Pre.KillCountAc[0] = TPPlayerPrefs.GetInt("A_Acc", "Save");
    MonsterManager_Pre.KillCountAc[1] = TPPlayerPrefs.GetInt("B_AccBumper", "Save");
    MonsterManager_Pre.KillCountAc[2] = TPPlayerPrefs.GetInt("C_AccTank", "Save");

    MonsterManager_Pre.DrillIndex = TPPlayerPrefs.GetInt("DrillCount", "Save");

    // Modes 0, 1 and 2 each set their own A and C idle values. Any other mode leaves these static
    // fields with whatever values they already hold.
    if (GameControl.CurrentGameMode == 0)
    {
      MonsterManager_Pre.ModeAMonAIdleFreqMax = 2.1f;
      MonsterManager_Pre.ModeAMonAIdleFreqMin = 2f;
      MonsterManager_Pre.ModeAMonAIdleTimeMax = 2f;
      MonsterManager_Pre.ModeAMonAIdleTimeMin = 1f;
      MonsterManager_Pre.ModeAMonCIdleFreqMax = 4.1f;
      MonsterManager_Pre.ModeAMonCIdleFreqMin = 4f;
      MonsterManager_Pre.ModeAMonCIdleTimeMax = 3.5f;
      MonsterManager_Pre.ModeAMonCIdleTimeMin = 1.5f;
      Debug.Log("Game Mode :: A");
    }
    else
    {
      if (GameControl.CurrentGameMode == 1)
      {
        MonsterManager_Pre.ModeAMonAIdleFreqMax = 1.2f;
        MonsterManager_Pre.ModeAMonAIdleFreqMin = 1f;
        MonsterManager_Pre.ModeAMonAIdleTimeMax = 2f;
        MonsterManager_Pre.ModeAMonAIdleTimeMin = 1f;
        MonsterManager_Pre.ModeAMonCIdleFreqMax = 2.1f;
        MonsterManager_Pre.ModeAMonCIdleFreqMin = 2f;
        MonsterManager_Pre.ModeAMonCIdleTimeMax = 3f;
        MonsterManager_Pre.ModeAMonCIdleTimeMin = 1f;
        Debug.Log("Game Mode :: B");
      }
      else
      {
        if (GameControl.CurrentGameMode == 2)
        {
          MonsterManager_Pre.ModeAMonAIdleFreqMax = 0.8f;
          MonsterManager_Pre.ModeAMonAIdleFreqMin = 0.6f;
          MonsterManager_Pre.ModeAMonAIdleTimeMax = 1.3f;
          MonsterManager_Pre.ModeAMonAIdleTimeMin = 1f;
          MonsterManager_Pre.ModeAMonCIdleFreqMax = 1.7f;
          MonsterManager_Pre.ModeAMonCIdleFreqMin = 1.5f;
          MonsterManager_Pre.ModeAMonCIdleTimeMax = 2.5f;
          MonsterManager_Pre.ModeAMonCIdleTimeMin = 1.4f;
          Debug.Log("Game Mode :: C");
        }
      }
    }
    // 0.1 per 50 kills, capped at 1. With 160 kills it is 0.3; from 550 kills RateCount[0] is 11,
    // giving 1.1, which the cap cuts to 1.
    MonsterManager_Pre.MonsAniSpd = ((float)MonsterManager_Pre.RateCount[0] * 0.1f);
    if (MonsterManager_Pre.MonsAniSpd > 1f)
    {
      MonsterManager_Pre.MonsAniSpd = 1f;
    }
    Debug.Log(string.Concat("Monster Spawn Rate :: ", MonsterManager_Pre.ModeAMonAIdleFreqMax.ToString()));
    Debug.Log(string.Concat("Monster Spawn Rate :: ", MonsterManager_Pre.ModeAMonCIdleFreqMax.ToString()));
  }

  /// <summary>
  /// Loads the monster prefabs and fills the pools (A 25, B 4, C 4, D 3, E 15) with inactive
  /// monsters, each reporting its deaths here.
  /// </summary>
  private void Start()
  {
    // The prefabs must be loaded before the loops, because Pool instantiates from these statics.
    MonsterManager_Pre.MonAGObj = (GameObject)Resources.Load("Monsters/MonsterA");
    MonsterManager_Pre.MonBGObj = (GameObject)Resources.Load("Monsters/MonsterB");
    MonsterManager_Pre.MonCGObj = (GameObject)Resources.Load("Monsters/MonsterC");
    MonsterManager_Pre.MonDGObj = (GameObject)Resources.Load("Monsters/MonsterD");
    MonsterManager_Pre.MonEGObj = (GameObject)Resources.Load("Monsters/MonsterE");
    // Each loop sets this.i, which Pool uses as the slot to store the transform in.
    for (this.i = 0; this.i < MonAMax; this.i++)
    {
      MonsterManager_Pre.MonsterAScripts[this.i] = this.Pool<MonsterLife_Pre>(MonAGObj, MonsATrans);
      // Recycle reaches DeadMonsterNum through this reference.
      MonsterManager_Pre.MonsterAScripts[this.i].MyGameManagerScript = this;
    }
    for (this.i = 0; this.i < MonsterBTrans.Length; this.i++)
    {
      MonsterManager_Pre.MonsterBScripts[this.i] = this.Pool<MonsterBLife_Pre>(MonBGObj, MonsterBTrans);
      MonsterManager_Pre.MonsterBScripts[this.i].MyGameManagerScript = this;
    }
    for (this.i = 0; this.i < MonCMax; this.i++)
    {
      MonsterManager_Pre.MonsterCScripts[this.i] = this.Pool<MonsterCLife_Pre>(MonCGObj, MonsterCTrans);
      MonsterManager_Pre.MonsterCScripts[this.i].MyGameManagerScript = this;
    }
    for (this.i = 0; this.i < MonDMax; this.i++)
    {
      MonsterManager_Pre.MonsterDScripts[this.i] = this.Pool<MonsterDLife_Pre>(MonDGObj, MonsterDTrans);
      MonsterManager_Pre.MonsterDScripts[this.i].MyGameManagerScript = this;
    }
    for (this.i = 0; this.i < MonEMax; this.i++)
    {
      MonsterManager_Pre.MonsterEScripts[this.i] = this.Pool<MonsterELife_Pre>(MonEGObj, MonsterETrans);
      MonsterManager_Pre.MonsterEScripts[this.i].MyGameManagerScript = this;
    }
  }

  /// <summary>
  /// One monster into slot i of a pool. The prefab is stored inactive, so the monster stays off
  /// (and counts no kill) until it is spawned. Each monster is a root of its own (C to E reach
  /// their parts through MyTransform.root).
  /// </summary>
  private T Pool<T>(GameObject Prefab, Transform[] Trans) where T : Component
  {
    GameObject gobj = (GameObject)UnityEngine.Object.Instantiate(Prefab);
    // Gives the instance the prefab's name instead of Unity's "(Clone)" suffixed one.
    gobj.name = Prefab.name;
    // The transform in slot i ties this instance to slot i of the kind's other arrays, which
    // GenerateAllMon and the CheckOff methods index.
    Trans[this.i] = gobj.transform;
    return gobj.GetComponent<T>();
  }

  /// <summary>
  /// Spawns every pooled monster that is not out, around the camera in the four quadrants in
  /// turn, and counts the A to D spawned for the CheckOff counters. An A that died before starts
  /// idling again (its Start ran in its first life).
  /// </summary>
  public void GenerateAllMon()
  {
    for (this.i = 0; this.i < MonAMax; this.i++)
    {
      // Monsters still out are skipped, so they are neither counted again nor moved.
      if (!this.Spawn(MonsATrans[this.i])) continue;
      MonsterManager_Pre.UseAArray[this.i] = 1;
      MonsterManager_Pre.OnAIndex = MonsterManager_Pre.OnAIndex + 1;
      // Spawn has already activated the object, and its OnEnable has stopped all coroutines. Idle
      // is therefore started afterwards. IsDead goes back to false so the next disable counts a
      // kill again.
      if (MonsterManager_Pre.MonsterAScripts[this.i].IsDead)
      {
        MonsterManager_Pre.MonsterAScripts[this.i].IsDead = false;
        MonsterManager_Pre.MonsterAScripts[this.i].StartCoroutine("Idle");
      }
    }
    for (this.i = 0; this.i < MonsterBTrans.Length; this.i++)
      if (this.Spawn(MonsterBTrans[this.i])) MonsterManager_Pre.OnBIndex = MonsterManager_Pre.OnBIndex + 1;
    for (this.i = 0; this.i < MonCMax; this.i++)
      if (this.Spawn(MonsterCTrans[this.i])) MonsterManager_Pre.OnCIndex = MonsterManager_Pre.OnCIndex + 1;
    for (this.i = 0; this.i < MonDMax; this.i++)
      if (this.Spawn(MonsterDTrans[this.i])) MonsterManager_Pre.OnDIndex = MonsterManager_Pre.OnDIndex + 1;
    // No On counter is kept for E, so E spawns do not take part in the CheckOff wave counts.
    for (this.i = 0; this.i < MonEMax; this.i++)
      this.Spawn(MonsterETrans[this.i]);
  }

  /// <summary>
  /// Turns the monster on (its OnEnable moves it to the origin) and then places it; false when it
  /// was already out.
  /// </summary>
  private bool Spawn(Transform Trans)
  {
    // activeSelf is the monster's own flag, so a monster already out returns false and is left
    // alone.
    if (Trans.gameObject.activeSelf) return false;
    Trans.gameObject.SetActive(true);
    // The quadrant follows the slot index: slot 5 gives 5 % 4 = 1, which places it at x minus and
    // z plus the distance.
    this.SetMonsPos(Trans, this.i % 4);
    return true;
  }

  /// <summary>
  /// The CheckOff broadcast that a wave is down: the next one spawns once CheckOff has reset its
  /// counters.
  /// </summary>
  private void C_MonsterAActiveOff()
  {
    // Invoke runs GenerateAllMon later rather than inside the broadcast. The CheckOff method that
    // sent the message zeroes its counters, and A's frees its slot, before the new wave is
    // counted.
    this.Invoke("GenerateAllMon", 0f);
  }

  /// <summary>
  /// A monster of kind Index (1 A to 5 E) died: its own count rises and the score gains its
  /// default life. B to E also count toward the total and switch the target here (A does both in
  /// its OnDisable).
  /// </summary>
  public void DeadMonsterNum(int Index)
  {
    // Index must be 0 to 5; anything else throws on both this array and the score table.
    MonsterManager_Pre.KillCount[Index] = MonsterManager_Pre.KillCount[Index] + 1;
    // The table maps kind to points. Index 3 (C) adds 180, and Index 0 adds nothing while still
    // raising the total in KillCount[0].
    UI_Captain.TotalScore = UI_Captain.TotalScore + new int[] { 0, MonsterADefaultLife, MonsterBDefaultLife, MonsterCDefaultLife, MonsterDDefaultLife, MonsterEDefaultLife }[Index];
    UI_Captain.SetTotalScore();
    if (Index > 1)
    {
      MonsterManager_Pre.KillCountAdd();
      MonsterManager_Pre.SwitchTarget(0);
    }
  }

  /// <summary>
  /// The chance in percent that a killed monster leaves a rocket launcher.
  /// </summary>
  public static float RocketLauncherDropChance = 5f;

  /// <summary>
  /// A killed monster may leave items where it fell: a rocket launcher, a lightning carrier and a
  /// supply or bomb, each by its own roll (DropManager).
  /// </summary>
  public static void RollForDrops(Vector3 DropPos)
  {
    DropManager.DropRocketLauncher(DropPos, RocketLauncherDropChance);
    DropManager.RollForDropLightn(DropPos);
    DropManager.RollForDropItem(DropPos);
  }

  private void SetMonsPos(Transform Trans, int PosIndex)
  {
    float cameraX = GameControl.CameraPos.x;
    // Spawned 200 units above the camera's height.
    float cameraY = GameControl.CameraPos.y + 200f;
    float cameraZ = GameControl.CameraPos.z;
    // The same distance is used on x and z, so the offset runs along a diagonal. The horizontal
    // spread from the camera is about 255 to 368 units.
    float distance = UnityEngine.Random.Range(180f, 260f);

    if (PosIndex == 0)
    {
      // With the camera at (0, 10, 0) and a distance of 200, index 0 gives (200, 210, 200) and
      // index 2 gives (200, 210, -200).
      Trans.position = new Vector3(cameraX + distance, cameraY, cameraZ + distance);
    }
    else if (PosIndex == 1)
    {
      Trans.position = new Vector3(cameraX - distance, cameraY, cameraZ + distance);
    }
    else if (PosIndex == 2)
    {
      Trans.position = new Vector3(cameraX + distance, cameraY, cameraZ - distance);
    }
    else if (PosIndex == 3)
    {
      Trans.position = new Vector3(cameraX - distance, cameraY, cameraZ - distance);
    }
  }

  /// <summary>
  /// BoolAIndex is the monster's slot in MonsterAScripts. With a wave of 25 A, the 25th call makes
  /// OffAIndex equal OnAIndex, broadcasts, and resets both counters.
  /// </summary>
  public static void CheckOffA(int BoolAIndex)
  {
    MonsterManager_Pre.OffAIndex = MonsterManager_Pre.OffAIndex + 1;
    if (MonsterManager_Pre.OffAIndex == MonsterManager_Pre.OnAIndex)
    {
      TPMessageManager.Broadcast("C_MonsterAActiveOff");
      MonsterManager_Pre.OnAIndex = 0;
      MonsterManager_Pre.OffAIndex = 0;
    }
    // The slot is freed after the wave check and before the deferred GenerateAllMon runs.
    MonsterManager_Pre.UseAArray[BoolAIndex] = 0;
  }

  /// <summary>
  /// B, C and D keep their own wave counters but broadcast the same message. The end of any one
  /// kind's wave runs GenerateAllMon, which refills every pool's inactive monsters.
  /// </summary>
  public static void CheckOffB(int BoolBIndex)
  {
    MonsterManager_Pre.OffBIndex = MonsterManager_Pre.OffBIndex + 1;
    if (MonsterManager_Pre.OffBIndex == MonsterManager_Pre.OnBIndex)
    {
      TPMessageManager.Broadcast("C_MonsterAActiveOff");
      MonsterManager_Pre.OnBIndex = 0;
      MonsterManager_Pre.OffBIndex = 0;
    }
    MonsterManager_Pre.UseBArray[BoolBIndex] = 0;
  }

  public static void CheckOffC(int BoolCIndex)
  {
    MonsterManager_Pre.OffCIndex = MonsterManager_Pre.OffCIndex + 1;
    if (MonsterManager_Pre.OffCIndex == MonsterManager_Pre.OnCIndex)
    {
      TPMessageManager.Broadcast("C_MonsterAActiveOff");
      MonsterManager_Pre.OnCIndex = 0;
      MonsterManager_Pre.OffCIndex = 0;
    }
    MonsterManager_Pre.UseCArray[BoolCIndex] = 0;
  }

  public static void CheckOffD(int BoolDIndex)
  {
    MonsterManager_Pre.OffDIndex = MonsterManager_Pre.OffDIndex + 1;
    if (MonsterManager_Pre.OffDIndex == MonsterManager_Pre.OnDIndex)
    {
      TPMessageManager.Broadcast("C_MonsterAActiveOff");
      MonsterManager_Pre.OnDIndex = 0;
      MonsterManager_Pre.OffDIndex = 0;
    }
    MonsterManager_Pre.UseDArray[BoolDIndex] = 0;
  }

  public static void SwitchTarget(int Index)
  {
    // Below 30 total kills the target is ChaseTarget[0]. From 30 on it is ChaseTarget[1] while
    // KillCount[1] or KillCount[2] is under 30, and otherwise ChaseTarget[2]. Once all six counts
    // reach 30, the three messages are broadcast and the target is left as it was.
    if (MonsterManager_Pre.KillCount[0] >= 30)
    {
      if (MonsterManager_Pre.KillCount[1] >= 30)
      {
        if (MonsterManager_Pre.KillCount[2] >= 30)
        {
          if (MonsterManager_Pre.KillCount[3] >= 30)
          {
            if (MonsterManager_Pre.KillCount[4] >= 30)
            {
              if (MonsterManager_Pre.KillCount[5] >= 30)
              {
                TPMessageManager.Broadcast("TA_StartTutorial");
                TPMessageManager.Broadcast("C_IngameFaceChange");
                TPMessageManager.Broadcast("C_TutorialTalkClicked");
              }
              else
              {
                MonsterManager_Pre.TargetTransform = MonsterManager_Pre.ChaseTarget[2];
              }
            }
            else
            {
              MonsterManager_Pre.TargetTransform = MonsterManager_Pre.ChaseTarget[2];
            }
          }
          else
          {
            MonsterManager_Pre.TargetTransform = MonsterManager_Pre.ChaseTarget[2];
          }
        }
        else
        {
          MonsterManager_Pre.TargetTransform = MonsterManager_Pre.ChaseTarget[1];
        }
      }
      else
      {
        MonsterManager_Pre.TargetTransform = MonsterManager_Pre.ChaseTarget[1];
      }
    }
    else
    {
      MonsterManager_Pre.TargetTransform = MonsterManager_Pre.ChaseTarget[0];
    }
    // This runs after whichever branch was taken, clearing UseAArray at Index.
    MonsterManager_Pre.UseAArray[Index] = 0;
  }

  /// <summary>
  /// Increments and saves the total kill count, then checks the drill threshold: up to five kills
  /// before it the drill is announced, at it the drill comes.
  /// </summary>
  public static void KillCountAdd()
  {
    // The total is saved on every kill, not only on exit.
    MonsterManager_Pre.KillCount[0] = MonsterManager_Pre.KillCount[0] + 1;
    TPPlayerPrefs.SetInt("BossKillCount", "Save", MonsterManager_Pre.KillCount[0]);
    // The check applies only within five kills of the target and while DrillIndex is below 1. Past
    // the target the guard still holds, but no equality matches, so the state is unchanged.
    if (MonsterManager_Pre.DrillLoadInterval <= MonsterManager_Pre.KillCount[0] + 5 && MonsterManager_Pre.DrillIndex < 1)
    {
      int drillKillTarget = MonsterManager_Pre.DrillLoadInterval * (MonsterManager_Pre.DrillIndex + 1);
      // The offsets differ, so at most one of these tests can match even without early returns.
      // With interval 50 and DrillIndex 0, 47 kills match the +3 test and 50 kills set
      // OnPrepareDrill.
      if (MonsterManager_Pre.KillCount[0] + 5 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] + 4 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] + 3 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] + 2 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] + 1 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] == drillKillTarget)
      {
        GameControl.CurrentGameState = "OnPrepareDrill";
      }
    }
  }

  /// <summary>
  /// The manager's own disable saves the total kill count; it counts no kill.
  /// </summary>
  private void OnDisable()
  {
    // The state is set from the current count in the same way as KillCountAdd, without adding a
    // kill.
    TPPlayerPrefs.SetInt("BossKillCount", "Save", MonsterManager_Pre.KillCount[0]);
    if (MonsterManager_Pre.DrillLoadInterval <= MonsterManager_Pre.KillCount[0] + 5
        && MonsterManager_Pre.DrillIndex < 1)
    {
      int drillKillTarget = MonsterManager_Pre.DrillLoadInterval * (MonsterManager_Pre.DrillIndex + 1);
      if (MonsterManager_Pre.KillCount[0] + 5 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] + 4 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] + 3 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] + 2 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] + 1 == drillKillTarget)
      {
        GameControl.CurrentGameState = "BeforePrepareDrill";
      }
      if (MonsterManager_Pre.KillCount[0] == drillKillTarget)
      {
        GameControl.CurrentGameState = "OnPrepareDrill";
      }
    }
  }

  /// <summary>
  /// Saves the counts that Awake loads: the kills of each kind (B and C with their accumulated
  /// ones through the speed motor and the tank), A's accumulated ones and the drill count.
  /// </summary>
  public static void SaveOnExit()
  {
    // Writes the same keys Awake reads. B's and C's per-kind counts are left to SpeedMotorLife and
    // TankLife.
    TPPlayerPrefs.SetInt("BossKillCount", "Save", MonsterManager_Pre.KillCount[0]);
    TPPlayerPrefs.SetInt("A_1", "Save", MonsterManager_Pre.KillCount[1]);
    SpeedMotorLife.SaveOnExit();
    TankLife.SaveOnExit();
    TPPlayerPrefs.SetInt("D_Crow", "Save", MonsterManager_Pre.KillCount[4]);
    TPPlayerPrefs.SetInt("E_3", "Save", MonsterManager_Pre.KillCount[5]);
    TPPlayerPrefs.SetInt("A_Acc", "Save", MonsterManager_Pre.KillCountAc[0]);
    TPPlayerPrefs.SetInt("DrillCount", "Save", MonsterManager_Pre.DrillIndex);
  }

  /// <summary>
  /// Unity calls this on quit, before objects are torn down.
  /// </summary>
  private void OnApplicationQuit()
  {
    MonsterManager_Pre.SaveOnExit();
  }
}
