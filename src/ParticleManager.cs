/*
 * Keeps fixed rings of effect instances for explosions and blood in static arrays, so any script
 * can fire an effect with one static call. Start fills each ring through Fill. Each Fire method
 * hands its ring and cursor to Spawn, which takes the slot under the cursor, advances the cursor
 * with wrap-around, and restarts that instance at the position. When more effects fire than a ring
 * holds, the slot fired longest ago is reused, cutting its effect short if it is still playing.
 */
using UnityEngine;

public class ParticleManager : MonoBehaviour
{
  public static float LandBombExploAcc = 0;
  public static float LandBombShowAcc;

  /// <summary>
  /// Each effect has parallel arrays of objects, components and transforms plus a cursor; the array
  /// length sets how many can show at once.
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

  private void OnEnable()
  {
  }

  /// <summary>
  /// Fills each pool from its prefab, named after it, parented here and inactive. The landmine
  /// explosion is the LandmineExplosionSmallMonster that monsters C to E take damage from.
  /// </summary>
  private void Start()
  {
    // Each pool's Gobj, Trans and Script arrays must have the same length, because Fill loops over
    // Gobj and writes the other two at the same index.
    Fill("Particles/LandmineExplosionSmallMonster", LandMineDExpGobj, LandMineDExpTrans, LandMineDExpScript);
    Fill("Particles/Explosion_Rocket", RocketNewExpGobj, RocketNewExpTrans, RocketNewExpScript);
    Fill("Particles/Explosion_RocketCBB", RocketCBBNewExpGobj, RocketCBBNewExpTrans, RocketCBBNewExpScript);
    Fill("Particles/Explosion_Blackhole", BlackBombExpGobj, BlackBombExpTrans, BlackBombExpScript);
    Fill("Particles/Blood_MonsterA", Blood_MonsterAGobj, Blood_MonsterATrans, Blood_MonsterAScript);
    Fill("Particles/Blood_MonsterB", Blood_MonsterBGobj, Blood_MonsterBTrans, Blood_MonsterBScript);
    Fill("Particles/Blood_MonsterC", Blood_MonsterCGobj, Blood_MonsterCTrans, Blood_MonsterCScript);
  }

  private void Fill<T>(string Path, GameObject[] Gobj, Transform[] Trans, T[] Script) where T : Component
  {
    for (int i = 0; i < Gobj.Length; i++)
    {
      // The prefab is loaded again for each slot before being instantiated.
      Gobj[i] = UnityEngine.Object.Instantiate(Resources.Load(Path)) as GameObject;
      // The name is the part after the last slash: "Particles/Blood_MonsterA" becomes
      // "Blood_MonsterA".
      Gobj[i].name = Path.Substring(Path.LastIndexOf('/') + 1);
      Trans[i] = Gobj[i].transform;
      Trans[i].parent = this.transform;
      Script[i] = Gobj[i].GetComponent<T>();
      // Left inactive, so nothing plays until Spawn activates it.
      Gobj[i].SetActive(false);
    }
  }

  /// <summary>
  /// Plays the next slot of the ring at the position: turning it off and on restarts its effect.
  /// </summary>
  private static Transform Spawn(Transform[] Trans, ref int Index, Vector3 SpawnPosition)
  {
    Transform trans = Trans[Index];
    // The cursor wraps: with 30 slots, index 29 is used and the cursor goes back to 0.
    Index = (Index + 1) % Trans.Length;
    // The instance is moved before reactivation, so the restarted effect begins at the new spot.
    trans.position = SpawnPosition;
    trans.gameObject.SetActive(false);
    trans.gameObject.SetActive(true);
    return trans;
  }

  public static void FireBloodMonsterA(Vector3 SpawnPosition)
  {
    Spawn(Blood_MonsterATrans, ref Blood_MonsterAIndex, SpawnPosition);
  }

  public static void FireBloodMonsterB(Vector3 SpawnPosition)
  {
    Spawn(Blood_MonsterBTrans, ref Blood_MonsterBIndex, SpawnPosition);
  }

  public static void FireBloodMonsterC(Vector3 SpawnPosition)
  {
    Spawn(Blood_MonsterCTrans, ref Blood_MonsterCIndex, SpawnPosition);
  }

  public static void FireLandMinDExp(Vector3 SpawnPosition)
  {
    Spawn(LandMineDExpTrans, ref LandMineDExpIndex, SpawnPosition);
  }

  public static void FireRocketExplosion(Vector3 SpawnPosition, Transform LookTrans)
  {
    // The explosion is turned to face LookTrans after it has been placed.
    Spawn(RocketNewExpTrans, ref RocketNewExpIndex, SpawnPosition).LookAt(LookTrans);
  }

  public static void FireRocketCBBExplosion(Vector3 SpawnPosition, Transform LookTrans)
  {
    Spawn(RocketCBBNewExpTrans, ref RocketCBBNewExpIndex, SpawnPosition).LookAt(LookTrans);
  }

  public static void FireBlackholeBombExplosion(Vector3 SpawnPosition)
  {
    Spawn(BlackBombExpTrans, ref BlackBombExpIndex, SpawnPosition);
  }
}
