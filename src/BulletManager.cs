/*
 * Builds and owns the projectile pools. Start copies the scene-linked launch points to statics and
 * instantiates fixed sets of landmines, speed-motor bullets, D-landmines, land bombs, rockets,
 * black-hole bombs and storm bombs, each parented here and left inactive. The static Fire methods
 * reuse them: most take the first inactive instance, or restart the one at a rotating index when
 * all are busy, and that index advances after every call. The statics hold the pools of the last
 * manager to start, and each Fire method needs Start to have run.
 */
using UnityEngine;


public class BulletManager : MonoBehaviour {

	/// <summary>
	/// Left and right landmine pools of 8 each; a pool's three arrays share indices, and STB swaps
	/// the two sides wholesale.
	/// </summary>
	public static GameObject[] LandMineLeftGobj = null;
	public static Transform[] LandMineLeftTrans;
	/// <summary>
	/// The slot restarted when all are busy; it advances after every fire call, whether or not the
	/// fire used it.
	/// </summary>
	public static int LandMineLeftIndex;
	public static testLandMine[] LandMineLeftScripts;
	public static GameObject[] LandMineRightGobj;
	public static Transform[] LandMineRightTrans;
	public static int LandMineRightIndex;
	public static testLandMine[] LandMineRightScripts;

	public static GameObject[] SpdMtrLMLftGobj;
	public static Transform[] SpdMtrLMLftTrans;
	public static int SpdMtrLMLftIndex;
	public static Bullet_SpdMtr[] SpdMtrLMLftScripts;
	
	public static GameObject[] LandMineDGobj;
	public static Transform[] LandMineDTrans;
	public static int LandMineDIndex;
	public static LandMineD[] LandMineDScripts;
	
	public static GameObject[] LandBombGobj;
	public static Transform[] LandBombTrans;
	public static int LandBombIndex;
	public static LandBomb[] LandBombScripts;
	public static int[] LandBombDamage;
	
	public static GameObject[] RocketGobj;
	public static Transform[] RocketTrans;
	public static int RocketIndex;
	public static TestRocketChase[] RocketScripts;

	/// <summary>
	/// Before Start's loop this holds the loaded prefab; afterwards it holds the last instance
	/// made.
	/// </summary>
	public static GameObject BlackholeBombGobj;
	public static Transform BlackholeBombTrans;
	public static int BlackholeBombIndex;
	public static BlackholeBomb BlackholeBombScripts;
	
	public static GameObject[] StormBombGobj;
	public static Transform[] StormBombTrans;
	public static StormBomb[] StormBombScripts;

	public static Transform Fire_R;
	public static Transform Fire_L;
	public static Transform Bumper_R;
	public static Transform Bumper_L;
	public static Transform BumperTrans;

	public static Transform Fire_SatelliteA;

	public static GameObject RocketGObj;

	/// <summary>
	/// The launch points the scene links; Start hands them to the statics above.
	/// </summary>
	public Transform Fire_RPub;
	public Transform Fire_LPub;
	public Transform Bumper_RPub;
	public Transform Bumper_LPub;
	public Transform BumperTransPub;
	
	// this.getComponent<..>() 실행시 Transform 구할때를 제외하면
	// 스크립트 및 컴포넌트 추가가능성을 고려해서 되도록이면 변수화 하도록 유의.
	void OnEnable() {
		// The pools are filled in Start, after the first enable; until then the statics are empty
		// or hold the last scene's destroyed pools.
		if(LandMineLeftGobj == null || LandMineLeftGobj[0] == null) return;
		// Turns every pooled instance back on when the manager is re-enabled, so each runs its own
		// OnEnable.
		for(int i = 0; i < 8; i++) {
			LandMineLeftTrans[i].gameObject.SetActive(true);
			LandMineRightTrans[i].gameObject.SetActive(true);

		}
		for(int i = 0; i < 5; i++) {
			LandMineDTrans[i].gameObject.SetActive(true);
			LandBombTrans[i].gameObject.SetActive(true);
			RocketTrans[i].gameObject.SetActive(true);
			if(i < 3) {
				BlackholeBombTrans.gameObject.SetActive(true);
				StormBombTrans[i].gameObject.SetActive(true);
			}
		}

		for(int i = 0; i < 6; i++) {
			SpdMtrLMLftTrans[i].gameObject.SetActive(true);
		}		
	}
	
	void OnDisable() {
		// Turns every pooled instance off, including any in flight.
		for(int i = 0; i < 8; i++) {
			LandMineLeftTrans[i].gameObject.SetActive(false);
			LandMineRightTrans[i].gameObject.SetActive(false);
		}
		for(int i = 0; i < 5; i++) {
			LandMineDTrans[i].gameObject.SetActive(false);
			LandBombTrans[i].gameObject.SetActive(false);
			RocketTrans[i].gameObject.SetActive(false);
			if(i < 3) {
				BlackholeBombTrans.gameObject.SetActive(false);
				StormBombTrans[i].gameObject.SetActive(false);
			}
		}

		for(int i = 0; i < 6; i++) {
			SpdMtrLMLftTrans[i].gameObject.SetActive(false);
		}	
	}
	
	/// <summary>
	/// Swaps the left and right landmine pools slot by slot, moving GameObjects, Transforms and
	/// scripts together so each side's three arrays stay aligned. The indices and launch points are
	/// not swapped.
	/// </summary>
	public static void STB() {
		for( int i = 0 ; i < 8 ; i ++ ){
			GameObject gobj = LandMineLeftGobj[i];
			LandMineLeftGobj[i] = LandMineRightGobj[i];
			LandMineRightGobj[i] = gobj;
			
			Transform trsm = LandMineLeftTrans[i];
			LandMineLeftTrans[i] = LandMineRightTrans[i];
			LandMineRightTrans[i] = trsm;

			testLandMine lm = LandMineLeftScripts[i];
			LandMineLeftScripts[i] = LandMineRightScripts[i];
			LandMineRightScripts[i] = lm;
			
		}
	}


	public static void ColAway(){
		
	}
	
	void Start () {
		// The launch points are copied first, because the Fire methods read them only through
		// these statics.
		Fire_R = Fire_RPub;
		Fire_L = Fire_LPub;
		Bumper_R = Bumper_RPub;
		Bumper_L = Bumper_LPub;
		BumperTrans = BumperTransPub;
		
		LandMineLeftGobj = new GameObject[8];
		LandMineLeftTrans = new Transform[8];
		LandMineLeftScripts = new testLandMine[8];
		LandMineLeftIndex = 0;
		
		// Each instance is named, parented to the manager, has its script cached, and is switched
		// off before first use.
		for(int i = 0; i < 8; i++) {
			GameObject gobj = GameObject.Instantiate(Resources.Load("Bullets/landmine_bullet_A/landmine_left")) as GameObject;
			gobj.name = "landmine_left";
			gobj.transform.parent = this.transform;
			LandMineLeftTrans[i] = gobj.transform;
			LandMineLeftGobj[i] = gobj;
			LandMineLeftScripts[i] = gobj.GetComponent<testLandMine>();
			gobj.SetActive(false);
		}
		
		LandMineRightGobj = new GameObject[8];
		LandMineRightTrans = new Transform[8];
		LandMineRightScripts = new testLandMine[8];
		LandMineRightIndex = 0;
		
		for(int i = 0; i < 8; i++) {
			GameObject gobj = GameObject.Instantiate(Resources.Load("Bullets/landmine_bullet_A/landmine_right")) as GameObject;
			gobj.name = "landmine_right";
			gobj.transform.parent = this.transform;
			LandMineRightTrans[i] = gobj.transform;
			LandMineRightGobj[i] = gobj;
			LandMineRightScripts[i] = gobj.GetComponent<testLandMine>();
			gobj.SetActive(false);
		}

		SpdMtrLMLftGobj = new GameObject[6];
		SpdMtrLMLftTrans = new Transform[6];
		SpdMtrLMLftScripts = new Bullet_SpdMtr[6];
		SpdMtrLMLftIndex = 0;
		
		for(int i = 0; i < 6; i++) {
			GameObject gobj = GameObject.Instantiate(Resources.Load("Bullets/landmine_bullet_A/spdmtr_landmine_left")) as GameObject;
			gobj.name = "spdmtr_landmine_left";
			gobj.transform.parent = this.transform;
			SpdMtrLMLftTrans[i] = gobj.transform;
			SpdMtrLMLftGobj[i] = gobj;
			SpdMtrLMLftScripts[i] = gobj.GetComponent<Bullet_SpdMtr>();
			gobj.SetActive(false);
		}
		
		
		LandMineDGobj = new GameObject[5];
		LandMineDTrans = new Transform[5];
		LandMineDScripts = new LandMineD[5];
		LandMineDIndex = 0;
		
		for(int i = 0; i < 5; i++) {
			GameObject gobj = GameObject.Instantiate(Resources.Load("Captain_Weapon/D_Landmine")) as GameObject;
			gobj.name = "d_landmine";
			gobj.transform.parent = this.transform;
			LandMineDTrans[i] = gobj.transform;
			LandMineDGobj[i] = gobj;
			LandMineDScripts[i] = gobj.GetComponent<LandMineD>();
			gobj.SetActive(false);
		}
		
		LandBombGobj = new GameObject[5];
		LandBombTrans = new Transform[5];
		LandBombScripts = new LandBomb[5];
		LandBombDamage = new int[5];
		LandBombIndex = 0;
		
		for(int i = 0; i < 5; i++) {
			GameObject gobj = GameObject.Instantiate(Resources.Load("monster_b/M_Landbomb")) as GameObject;
			gobj.name = "m_landbomb";
			gobj.transform.parent = this.transform;
			LandBombTrans[i] = gobj.transform;
			LandBombGobj[i] = gobj;
			LandBombScripts[i] = gobj.GetComponent<LandBomb>();
			gobj.SetActive(false);
		}
		
		RocketGobj = new GameObject[5];
		RocketTrans = new Transform[5];
		RocketScripts = new TestRocketChase[5];
		RocketIndex = 0;
		
		for(int i = 0; i < 5; i++) {
			GameObject gobj = GameObject.Instantiate ( Resources.Load("monster_b/rocket_a_10") ) as GameObject;
			gobj.name = "rocket_a_10";
			gobj.transform.parent = this.transform;
			RocketTrans[i] = gobj.transform;
			RocketGobj[i] = gobj;
			RocketScripts[i] = gobj.GetComponent<TestRocketChase>();
			gobj.SetActive(false);
		}
		
		// From the second pass on, Instantiate copies the previous instance rather than the
		// prefab; the statics end on the last of the three made.
		BlackholeBombGobj = (GameObject)Resources.Load("Captain_Weapon/Blackhole_Bomb");
		
		for(int i = 0; i < 3; i++) {
			GameObject gobj = GameObject.Instantiate(BlackholeBombGobj) as GameObject;
			gobj.name = "blackhole_bomb";
			gobj.transform.parent = this.transform;
			BlackholeBombTrans = gobj.transform;
			BlackholeBombGobj = gobj;
			BlackholeBombScripts = gobj.GetComponent<BlackholeBomb>();
			gobj.SetActive(false);
		}
		
		StormBombGobj = new GameObject[3];
		StormBombTrans = new Transform[3];
		StormBombScripts = new StormBomb[3];
		
		for(int i = 0; i < 3; i++) {
			GameObject gobj = GameObject.Instantiate ( Resources.Load("Captain_Weapon/Storm_Bomb") ) as GameObject;
			gobj.name = "Storm_Bomb";
			gobj.transform.parent = this.transform;
			StormBombTrans[i] = gobj.transform;
			StormBombGobj[i] = gobj;
			StormBombScripts[i] = gobj.GetComponent<StormBomb>();
			gobj.SetActive(false);
		}
	}
	
	/// <summary>
	/// Rockets go round-robin with no free check. The slot is reset and toggled off and on so its
	/// OnEnable runs again even mid-flight, and the index wraps from 4 back to 0.
	/// </summary>
	public static void FireRocket(Vector3 FirePosition) {
		RocketTrans[RocketIndex].gameObject.transform.rotation = Quaternion.identity;
		RocketTrans[RocketIndex].gameObject.transform.position = FirePosition;
		
		RocketTrans[RocketIndex].gameObject.SetActive(false);
		RocketTrans[RocketIndex].gameObject.SetActive(true);
		
		RocketIndex++;
		if(RocketIndex >= 5) RocketIndex = 0;
		
		InGameSoundControl.SoundMSC( SoundDataIndex.BossAMonster_Fire_Rocket );
	}
	
	/// <summary>
	/// On each side, the first inactive mine among slots 0-4 fires; setting i to 9 ends the loop.
	/// If slots 0-4 are all active, the mine at the rotating index restarts. For example, all five
	/// busy with index 2 restarts slot 2, and the index becomes 3. Slots 5-7 are not used here. An
	/// invisible captain stops any fire, yet both indices still advance.
	/// </summary>
	public static void FireLandmine() {
		for(int i = 0; i < 5; i++) {
			if(CaptainLife.CaptainInvisible) break;
			if(LandMineLeftTrans[i].gameObject.activeInHierarchy == false) {
				LandMineLeftTrans[i].position = Bumper_L.position;
				LandMineLeftTrans[i].gameObject.SetActive(true);
				LandMineLeftScripts[i].MyFire();
				i = 9;
			}
			else if( i == 4 ){
				// The off-on toggle makes the busy mine's OnEnable run again from the bumper
				// position.
				LandMineLeftTrans[LandMineLeftIndex].position = Bumper_L.position;
				LandMineLeftTrans[LandMineLeftIndex].gameObject.SetActive(false);
				LandMineLeftTrans[LandMineLeftIndex].gameObject.SetActive(true);
				LandMineLeftScripts[LandMineLeftIndex].MyFire();
			}
		}
		
		LandMineLeftIndex++;
		if(LandMineLeftIndex >= 5) LandMineLeftIndex = 0;
		
		for(int i = 0; i < 5; i++) {
			if(CaptainLife.CaptainInvisible) break;
			if(LandMineRightTrans[i].gameObject.activeInHierarchy == false) {
				LandMineRightTrans[i].position = Bumper_R.position;
				LandMineRightTrans[i].gameObject.SetActive(true);
				LandMineRightScripts[i].MyFire();
				i = 9;
			}
			else if( i == 4 ){
				LandMineRightTrans[LandMineRightIndex].position = Bumper_R.position;
				LandMineRightTrans[LandMineRightIndex].gameObject.SetActive(false);
				LandMineRightTrans[LandMineRightIndex].gameObject.SetActive(true);
				LandMineRightScripts[LandMineRightIndex].MyFire();
			}
		}
		
		LandMineRightIndex++;
		if(LandMineRightIndex >= 5) LandMineRightIndex = 0;
	}
	
	/// <summary>
	/// The same pattern runs over the six speed-motor bullets from BumperTrans. Turning a free
	/// bullet off first has no effect on an object that is already inactive.
	/// </summary>
	public static void FireBumperBullet() {
		
		for(int i = 0; i < 6; i++) {
			if(CaptainLife.CaptainInvisible) break;
			if(SpdMtrLMLftTrans[i].gameObject.activeInHierarchy == false) {
				SpdMtrLMLftTrans[i].gameObject.SetActive(false);
				SpdMtrLMLftTrans[i].position = BumperTrans.position;
				SpdMtrLMLftTrans[i].gameObject.SetActive(true);
				i = 9;
			}
			else if( i == 5 ){
				SpdMtrLMLftTrans[SpdMtrLMLftIndex].gameObject.SetActive(false);
				SpdMtrLMLftTrans[SpdMtrLMLftIndex].position = BumperTrans.position;
				
				SpdMtrLMLftTrans[SpdMtrLMLftIndex].gameObject.SetActive(true);
			}
		}
		
		SpdMtrLMLftIndex++;
		if(SpdMtrLMLftIndex >= 6) SpdMtrLMLftIndex = 0;
	}
	
	/// <summary>
	/// Same pattern as FireBumperBullet, from the satellite's fire point. The bullet's OnEnable then
	/// turns its plane afresh, over the aim at FireVec3.
	/// </summary>
	public static void FireSatelliteABullet( Transform FireTrans, Vector3 FireVec3 )
	{
		for(int i = 0; i < 6; i++) {
			if(CaptainLife.CaptainInvisible) break;
			if(SpdMtrLMLftTrans[i].gameObject.activeInHierarchy == false) {
				SpdMtrLMLftTrans[i].position = FireTrans.position;
				SpdMtrLMLftScripts[i].MyPlane.LookAt( FireVec3 );
				SpdMtrLMLftTrans[i].gameObject.SetActive(true);
				i = 9;
			}
			else if( i == 5 ){
				SpdMtrLMLftTrans[SpdMtrLMLftIndex].gameObject.SetActive(false);
				SpdMtrLMLftTrans[SpdMtrLMLftIndex].position = FireTrans.position;
				
				SpdMtrLMLftScripts[SpdMtrLMLftIndex].MyPlane.LookAt( FireVec3 );
				SpdMtrLMLftTrans[SpdMtrLMLftIndex].gameObject.SetActive(true);
			}
		}
		
		SpdMtrLMLftIndex++;
		if(SpdMtrLMLftIndex >= 6) SpdMtrLMLftIndex = 0;
	}


	/// <summary>
	/// The same pattern runs over the five D-landmines from BumperTrans; the release sound plays
	/// even when the invisible captain stopped the fire.
	/// </summary>
	public static void FireLandmineD() {
		for(int i = 0; i < 5; i++) {
			if(CaptainLife.CaptainInvisible) break;
			if(LandMineDTrans[i].gameObject.activeInHierarchy == false) {
				LandMineDTrans[i].position = BumperTrans.position;
				LandMineDTrans[i].gameObject.SetActive(true);
				LandMineDScripts[i].MyFire();
				i = 9;
			}
			else if(i == 4) {
				LandMineDTrans[LandMineDIndex].position = BumperTrans.position;
				LandMineDTrans[LandMineDIndex].gameObject.SetActive(false);
				LandMineDTrans[LandMineDIndex].gameObject.SetActive(true);
				LandMineDScripts[LandMineDIndex].MyFire();
			}
		}
		
		LandMineDIndex++;
		if(LandMineDIndex >= 5) LandMineDIndex = 0;
		
		InGameSoundControl.SoundMSC( SoundDataIndex.Captain_LandmineD_Release );
	}
	
	/// <summary>
	/// There is no free check and no activation here: the slot is moved and MyFire does the rest,
	/// and the index wraps from 4 to 0.
	/// </summary>
	public static void FireLandBomb(Vector3 SpawnPosition) {
		LandBombTrans[LandBombIndex].position = SpawnPosition;
		LandBombScripts[LandBombIndex].MyFire();
		
		LandBombIndex++;
		if(LandBombIndex > 4) LandBombIndex = 0;
	}
	
	/// <summary>
	/// Moves and activates the single bomb the statics hold. If that bomb is already active,
	/// SetActive(true) does not rerun OnEnable, so its loop keeps its timing.
	/// </summary>
	public static void FireBlackholeBomb() {
		BlackholeBombTrans.position = Fire_R.position;
		BlackholeBombTrans.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Throws the first of the three pooled storm bombs that is not in use.
	/// </summary>
	public static void FireStormBomb() {
		for(int i = 0; i < 3; i++) {
			if(CaptainLife.CaptainInvisible) break;
			if(StormBombTrans[i].gameObject.activeInHierarchy == false) {
				StormBombTrans[i].position = Fire_L.position;
				StormBombTrans[i].gameObject.SetActive(true);
				// Setting i to 3 ends the loop after one throw; if all three bombs are out,
				// nothing is thrown.
				i = 3;
			}
		}
	}
	
	/// <summary>
	/// The black-hole bomb is this manager's: its fires are cleared when the game quits.
	/// </summary>
	public static void SaveOnExit() {
		BlackholeBomb.SaveOnExit();
	}
	
	void OnApplicationQuit() {
		SaveOnExit();
	}
}
