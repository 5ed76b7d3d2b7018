using UnityEngine;

/// <summary>
/// Pools of effects kept in static arrays; each Index field is the next slot of a fixed-size ring.
/// </summary>
public class ParticleManager : MonoBehaviour
{
  public static float LandBombExploAcc = 0;
  public static float LandBombShowAcc;

  /// <summary>
  /// 10 landmine slots; the rocket pools hold 50 each and the blackhole pool holds 15.
  /// </summary>
  public static GameObject[] LandMineDExpGobj = new GameObject[10];
  public static LandmineExplosion[] LandMineDExpScript = new LandmineExplosion[10];
  public static Transform[] LandMineDExpTrans = new Transform[10];
  public static int LandMineDExpIndex = 0;

  public static GameObject[] RocketNewExpGobj = new GameObject[50];
  public static Explosion_Rocket[] RocketNewExpScript = new Explosion_Rocket[50];
  public static Transform[] RocketNewExpTrans = new Transform[50];
  public static int RocketNewExpIndex = 0;

  public static GameObject[] RocketCBBNewExpGobj = new GameObject[50];
  public static Explosion_Rocket[] RocketCBBNewExpScript = new Explosion_Rocket[50];
  public static Transform[] RocketCBBNewExpTrans = new Transform[50];
  public static int RocketCBBNewExpIndex = 0;

  public static GameObject[] BlackBombExpGobj = new GameObject[15];
  public static Explosion_Blackhole[] BlackBombExpScript = new Explosion_Blackhole[15];
  public static Transform[] BlackBombExpTrans = new Transform[15];
  public static int BlackBombExpIndex = 0;

  /// <summary>
  /// Three blood pools of 30 each; B and C reuse the Blood_MonsterA script type.
  /// </summary>
  public static GameObject[] Blood_MonsterAGobj = new GameObject[30];
  public static Blood_MonsterA[] Blood_MonsterAScript = new Blood_MonsterA[30];
  public static Transform[] Blood_MonsterATrans = new Transform[30];
  public static int Blood_MonsterAIndex = 0;

  public static GameObject[] Blood_MonsterBGobj = new GameObject[30];
  public static Blood_MonsterA[] Blood_MonsterBScript = new Blood_MonsterA[30];
  public static Transform[] Blood_MonsterBTrans = new Transform[30];
  public static int Blood_MonsterBIndex = 0;

  public static GameObject[] Blood_MonsterCGobj = new GameObject[30];
  public static Blood_MonsterA[] Blood_MonsterCScript = new Blood_MonsterA[30];
  public static Transform[] Blood_MonsterCTrans = new Transform[30];
  public static int Blood_MonsterCIndex = 0;

  public ParticleManager()
  {
  }

  private void OnEnable()
  {
  }

  private void Start()
  {
  }

  public static void FireBloodMonsterA(Vector3 SpawnPosition)
  {
  }

  public static void FireBloodMonsterB(Vector3 SpawnPosition)
  {
  }

  public static void FireBloodMonsterC(Vector3 SpawnPosition)
  {
  }

  public static void FireLandMinDExp(Vector3 SpawnPosition)
  {
  }

  public static void FireRocketExplosion(Vector3 SpawnPosition, Transform LookTrans)
  {
  }

  public static void FireRocketCBBExplosion(Vector3 SpawnPosition, Transform LookTrans)
  {
  }

  public static void FireBlackholeBombExplosion(Vector3 SpawnPosition)
  {
  }
}
