/*
 * Handles the captain's hits and death. OnEnable caches the scene's score, end-button, camera,
 * monster and bullet scripts in statics, and in single-player it starts the sound loop. A Planet
 * trigger costs tank energy and redraws the energy bar. A non-fatal hit stuns the captain for 2.5
 * s and releases any joystick drag. A fatal hit schedules CaptainDead, which stops the controls,
 * records achievements, shows the kill-count pop-up, submits the score and runs GameEnd to switch
 * to the orbit camera and end buttons. SaveOnExit also runs on quit and clears saved items and
 * wheels that are no longer owned.
 */
using UnityEngine;
using System.Collections;
using mset;

public partial class BombCaptainLife : TPObject {
	public Animation MyAnimation;
	public LeftJoystickControl LeftJoystickScript;
	public RightJoystickControl RightJoystickScript;
	public LeftTankControl LeftTankScript;
	public RightTankControl RightTankScript;
	public LeftBumperControl LftSpdMtrScp;
	public RightBumperControl RgtSpdMtrScp;
	public RocketLauncherControl RLScp;
	public TankLife TankScript;
	public SpeedMotorLife SpdMtrScp;
	public Material CaptainMaterial;
	
	string exitcolname;
	/// <summary>
	/// Set while a hit is handled; it blocks further planet hits and drives PlSoundLoop. It is
	/// static, so every instance shares it.
	/// </summary>
	public static bool CaptainDamaged;
	float CaptainDamageColor;
	
	/// <summary>
	/// The energy-bar texture is found by name in Start; RefreshPlanetEnergy does nothing until it
	/// is set.
	/// </summary>
	public static UnityEngine.GUITexture PlanetEnergy = null;
	
	public static InGame_ShowAndUpdateScore ShowScoreScript;
	public static InGame_ShowHomeAndRetry ShowEndButtonScript;
	/// <summary>
	/// The captain's Transform is found by name once and also read by Camera_EndRotate.
	/// </summary>
	public static Transform MyTransform;
	public Transform TankTransform;
	public Transform SpdMtrTrn;
	public Transform SpdMtrMovTrn;
	
	int CollisionIndex;
	public static bool IsRegain;
	public static float RegainTime;
	
	public static TempCamera CameraScript_Follow;
	public static Camera_EndRotate CameraScript_Rotate;
	public static MonsterManager_Pre MonsterScript;
	public static BulletManager BulletScript;
	public AudioClip CBB_Hit;
	public AudioClip CBB_Dead;

	/// <summary>
	/// OnEnable runs before Start, so on the first enable its refresh finds no bar yet; Start finds
	/// the bar and draws it.
	/// </summary>
	void Start(){
		PlanetEnergy = GameObject.Find("PlanetEnergy").guiTexture;
		RefreshPlanetEnergy();
	}
	
	void OnEnable() {
		// Each lookup runs only while its static is unset or its object was destroyed, so later
		// enables reuse the first find.
		if(!ShowScoreScript) ShowScoreScript = (InGame_ShowAndUpdateScore)FindObjectOfType(typeof(InGame_ShowAndUpdateScore));
		if(!ShowEndButtonScript) ShowEndButtonScript = (InGame_ShowHomeAndRetry)FindObjectOfType(typeof(InGame_ShowHomeAndRetry));
		if(!MyTransform) MyTransform = GameObject.Find("Captain_Captain").transform;
		if(!CameraScript_Follow) CameraScript_Follow = (TempCamera)FindObjectOfType(typeof(TempCamera));
		if(!CameraScript_Rotate) CameraScript_Rotate = (Camera_EndRotate)FindObjectOfType(typeof(Camera_EndRotate));
		if(!MonsterScript) MonsterScript = (MonsterManager_Pre)FindObjectOfType(typeof(MonsterManager_Pre));
		if(!BulletScript) BulletScript = (BulletManager)FindObjectOfType(typeof(BulletManager));
		
		if(!InSceneMng.Multi) this.GetComponent<OnCollider_BlackholeBombTrigger>().enabled = true;
		TPView.AddForRPC( this );
		// The hit and death sounds play only in single-player.
		if( false==InSceneMng.Multi ) StartCoroutine(PlSoundLoop());
		
		CaptainDamaged = false;
		CaptainDamageColor = 0.0f;
		RefreshPlanetEnergy();
	}

	public static void RefreshPlanetEnergy(){
		if(PlanetEnergy){
			// Width = (BarX - 4) / 100 × the energy as a percent of EnergyMax × 100. For example,
			// BarX 204, EnergyMax 1 and energy 50 give 2 × 50 = 100 pixels.
			PlanetEnergy.pixelInset = new Rect(0, -1.0f, ((HomeEnergyGage.BarX-4.0f)/100.0f) * ((TankLife.TankEnergy/(GameLevelData.EnergyMax * 100)) * 100), -10.0f);	
		}
	}
	
	/// <summary>
	/// A planet hit costs 30, 20 or 10 energy depending on the mode, and 0 in any other mode.
	/// CaptainDamaged blocks further hits for 2.5 s, and for good once the energy is gone.
	/// </summary>
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.CompareTag("Planet") && !CaptainDamaged) {
			float PlanetDamage = 0.0f;
			if(GameStatusData.PlayMode == GameModeData.Basic) PlanetDamage = 30.0f;
			else if(GameStatusData.PlayMode == GameModeData.Normal) PlanetDamage = 20.0f;
			else if(GameStatusData.PlayMode == GameModeData.Hard) PlanetDamage = 10.0f;
			
			TankLife.TankEnergy -= PlanetDamage;
			// The clamp keeps the bar from getting a negative width and lets the == 0 death test
			// below match.
			if(TankLife.TankEnergy < 0.0f) TankLife.TankEnergy = 0.0f;
			Blackhole = false;
			
			BombCaptainLife.RefreshPlanetEnergy();
			
			// TriggerOnOff is cleared on every hit and set only on the fatal one; PlSoundLoop
			// needs it, together with zero energy, to play the death sound.
			TankLife.TriggerOnOff = false;
			if(TankLife.TankEnergy == 0.0f) {
				TankLife.TriggerOnOff = true;
				// The animation is stopped and the speed motor reset at once, before the 1.6 s
				// wait for CaptainDead.
				MyAnimation.enabled = false;
				SpdMtrTrn.localPosition = Vector3.zero;
				SpdMtrTrn.localRotation = Quaternion.identity;
				// Death runs 1.6 s later. CaptainDamaged stays set, so no later hit schedules it
				// again.
				CaptainDamaged = true;
				Invoke("CaptainDead", 1.6f);
				return;
			}
			
			CaptainDamaged = true;
			MyAnimation.CrossFade("Captain_Damaged", 0.3f);
			StartCoroutine(CaptainDamage(2.5f));
			
			// A hit during a drag stops the drag coroutines: the joystick ones in single-player,
			// the tank scripts' in multiplayer. It then recentres both sticks and calls AnotherCap
			// on the bumper control of any tank still dragging.
			if(LeftJoystickScript.Dragging || RightJoystickScript.Dragging) {
				if( false==InSceneMng.Multi ){
					if(LeftJoystickScript.MyCoroutine != null) LeftJoystickScript.StopCoroutine(LeftJoystickScript.MyCoroutine);
					if(RightJoystickScript.MyCoroutine != null) RightJoystickScript.StopCoroutine(RightJoystickScript.MyCoroutine);
				}
				else{
					LeftTankScript.StopAllCoroutines();
					RightTankScript.StopAllCoroutines();
				}
				LeftJoystickScript.gameObject.transform.localPosition = Vector3.zero;
				LeftJoystickScript.ContGuiobj.pixelInset = new Rect(0,-400,400,400);
				
				RightJoystickScript.gameObject.transform.localPosition = Vector3.zero;
				RightJoystickScript.ContGuiobj.pixelInset = new Rect(0,-400,400,400);
				
				if(LeftTankScript.Dragging) LftSpdMtrScp.AnotherCap();
				if(RightTankScript.Dragging) RgtSpdMtrScp.AnotherCap();
			}
		}
	}
	
	void OnTriggerExit(Collider col) {
		exitcolname = col.gameObject.name;
	}
	
	/// <summary>
	/// Sets achievements 0-6 whose condition holds and that were not already set. newCount counts the
	/// new ones and is only logged. achCheck holds 7 entries, so AchieveList must not be longer.
	/// </summary>
	public static void CheckAchivement() {
		bool[] achCheck = new bool[7];
		int newCount = 0;
		// Entries already achieved are marked, so each one is set and counted in newCount only
		// once.
		for(int i=0; i<Achievement.AchieveList.Length; i++) {
			if(Achievement.AchieveList[i].Succeed == 1) achCheck[i] = true;
		}
		
		if(!achCheck[0] && InGameStage_MoveA.BackYN) {
			Achievement.AchieveList[0].Succeed = 1;
			newCount++;
		}
		
		if(!achCheck[1] && ItemA.ItemGetTwenty[0]) {
			Achievement.AchieveList[1].Succeed = 1;
			newCount++;
		}
		
		if(!achCheck[2] && ItemA.AnotherCaptainGetYN) {
			Achievement.AchieveList[2].Succeed = 1;
			newCount++;
		}
		
			if(!achCheck[3] && StatusA.GetItemLvTen[0]) {
			Achievement.AchieveList[3].Succeed = 1;
			newCount++;
		}
			if(!achCheck[4] && StatusA.PSAbarLvTen[0]) {
			Achievement.AchieveList[4].Succeed = 1;
			newCount++;
		}
		
		if(!achCheck[5] && KillMobControl.NormalCountA >= 30) {
			Achievement.AchieveList[5].Succeed = 1;
			newCount++;
		}
		
		if(!achCheck[6] && Kill_MobControl.FBossAKillYN) {
			Achievement.AchieveList[6].Succeed = 1;
			newCount++;
		}
		UnityEngine.Debug.LogWarning( newCount );
		// This method is static and has no instance to start a coroutine on, so it hands the store
		// report to StaticCoroutine.
		StaticCoroutine.DoCoroutine2( C_UnlockdAshiveTrophy() ,1);
	}
	
	static IEnumerator C_UnlockdAshiveTrophy() {
		// After 1 s the report goes to the platform of the current store type. Google Play and
		// Game Center also get their first achievement unconditionally, while Amazon gets only the
		// conditional ones, by number. Conditions are read again here rather than from
		// AchieveList, so any achievement whose condition holds now is sent again.
		yield return new WaitForSeconds(1.0f);
		
		// Android Amazon 
			 if( UIRootA.StoreType == UIRootA.Store.GOOGLE_PLAY) {
				 GoogleAndAmazon.UpdateAchievement( "GOOGLE_ACHIEVEMENT_ID_1", 100.0f );
		 	if(InGameStage_MoveA.BackYN) GoogleAndAmazon.UpdateAchievement( "GOOGLE_ACHIEVEMENT_ID_2", 100.0f );
		 	if(KillMobControl.NormalCountA >= 30) GoogleAndAmazon.UpdateAchievement( "GOOGLE_ACHIEVEMENT_ID_3", 100.0f );
		 	if(ItemA.ItemGetTwenty[0]) GoogleAndAmazon.UpdateAchievement( "GOOGLE_ACHIEVEMENT_ID_4", 100.0f );
		 	if(ItemA.AnotherCaptainGetYN) GoogleAndAmazon.UpdateAchievement( "GOOGLE_ACHIEVEMENT_ID_5", 100.0f );
		 	if(StatusA.GetItemLvTen[0]) GoogleAndAmazon.UpdateAchievement( "GOOGLE_ACHIEVEMENT_ID_6", 100.0f );
		 	if(StatusA.PSAbarLvTen[0]) GoogleAndAmazon.UpdateAchievement( "GOOGLE_ACHIEVEMENT_ID_7", 100.0f );
		 	if(Kill_MobControl.FBossAKillYN) GoogleAndAmazon.UpdateAchievement( "GOOGLE_ACHIEVEMENT_ID_8", 100.0f );
			 	}
			 	else if( UIRootA.StoreType == UIRootA.Store.AMAZON_APPSTORE ) {
		 	if(InGameStage_MoveA.BackYN) GoogleAndAmazon.UpdateAchievement( 6 );
		 	if(KillMobControl.NormalCountA >= 30) GoogleAndAmazon.UpdateAchievement( 7 );
		 	if(ItemA.ItemGetTwenty[0]) GoogleAndAmazon.UpdateAchievement( 9 );
		 	if(ItemA.AnotherCaptainGetYN) GoogleAndAmazon.UpdateAchievement( 8 );
		 	if(StatusA.GetItemLvTen[0]) GoogleAndAmazon.UpdateAchievement( 10 );
		 	if(StatusA.PSAbarLvTen[0]) GoogleAndAmazon.UpdateAchievement( 11 );
		 	if(Kill_MobControl.FBossAKillYN) GoogleAndAmazon.UpdateAchievement( 12 );
		 
		}
		else if( UIRootA.StoreType == UIRootA.Store.APP_STORE ) {
		 	GameCenter.UnlockAchievement("GAMECENTER_ACHIEVEMENT_ID_1");
		 	if(InGameStage_MoveA.BackYN) GameCenter.UnlockAchievement("GAMECENTER_ACHIEVEMENT_ID_2");
		 	if(KillMobControl.NormalCountA >= 30) GameCenter.UnlockAchievement("GAMECENTER_ACHIEVEMENT_ID_3");
		 	if(ItemA.ItemGetTwenty[0]) GameCenter.UnlockAchievement("GAMECENTER_ACHIEVEMENT_ID_4");
		 	if(ItemA.AnotherCaptainGetYN) GameCenter.UnlockAchievement("GAMECENTER_ACHIEVEMENT_ID_5");
		 	if(StatusA.GetItemLvTen[0]) GameCenter.UnlockAchievement("GAMECENTER_ACHIEVEMENT_ID_6");
		 	if(StatusA.PSAbarLvTen[0]) GameCenter.UnlockAchievement("GAMECENTER_ACHIEVEMENT_ID_7");
		 	if(Kill_MobControl.FBossAKillYN) GameCenter.UnlockAchievement("GAMECENTER_ACHIEVEMENT_ID_8");
		}
	}
	
	/// <summary>
	/// Runs 1.6 s after the fatal hit. It releases any drag the same way a hit does, but calls
	/// TankDead on the bumper controls of dragging tanks, and then ends the tank.
	/// </summary>
	void CaptainDead() {
		if(LeftJoystickScript.Dragging || RightJoystickScript.Dragging) {
		if( false==InSceneMng.Multi ){
				if(LeftJoystickScript.MyCoroutine != null) LeftJoystickScript.StopCoroutine(LeftJoystickScript.MyCoroutine);
				if(RightJoystickScript.MyCoroutine != null) RightJoystickScript.StopCoroutine(RightJoystickScript.MyCoroutine);
			}
			else{
				LeftTankScript.StopAllCoroutines();
				RightTankScript.StopAllCoroutines();
			}
			LeftJoystickScript.gameObject.transform.localPosition = Vector3.zero;
			LeftJoystickScript.ContGuiobj.pixelInset = new Rect(0,-400,400,400);
			
			RightJoystickScript.gameObject.transform.localPosition = Vector3.zero;
			RightJoystickScript.ContGuiobj.pixelInset = new Rect(0,-400,400,400);
			
			if(LeftTankScript.Dragging) LftSpdMtrScp.TankDead();
			if(RightTankScript.Dragging) RgtSpdMtrScp.TankDead();
		}
		TankScript.TankDead();
		
		CheckAchivement();
		Achievement.Save();

		// $KILLCOUNT becomes the QA quest's current count; with a count of zero or less, every
		// space is removed too.
		CString killMsg = QuestCountMessage.INSTANCE.Msg(eQuestCount.IphoneMonsterKill);
		killMsg.Replace( "$KILLCOUNT", Quest.QuestList[(int)QuestType.QA].Now.ToString() ); 
		if( 0 >= Quest.QuestList[(int)QuestType.QA].Now ) killMsg.Replace( " ", "" ); 
		TPInstantiate(PopUpTextMeshManager.INSTANCE.Prefab, Vector3.zero, Quaternion.identity, 2, killMsg, MivoTixColorTable.INSTANCE.GetColor(MivoTixColor.MONSERRAT_2), Color.cyan, 1.5f, 150.0f, -1);
		killMsg.Delete();

		Achievement.Save();
		
		// The score is submitted to the leaderboard before the end screen starts.
		GameCenter.SetLeaderboardValueToSubmit("LEADERBOARD_ID", SetState.Score);
		GameCenter.SendHighscoreFromString();
		
		StartCoroutine(GameEnd(1.5f));
	}
	
	/// <summary>
	/// For each of the three item slots, a slot whose item (Index + 1 in OwnItemList) is no longer
	/// owned drops to level 0 and loses its saved keys. The wheel check does not depend on the
	/// slot, so it runs the same way three times. The Captain and Tank keys are deleted
	/// unconditionally.
	/// </summary>
	public static void SaveOnExit()
	{
		int ItemIndex = 0;
		while(ItemIndex < 3) {
			if(ItemA.OwnItemList[StatusData.Items[ItemIndex].Index + 1] == false) {
				StatusData.Items[ItemIndex].Level = 0;
				
				if(PlayerPrefs.HasKey("Item" + (ItemIndex+1))) {
					PlayerPrefs.DeleteKey("Item" + (ItemIndex+1));
				}
				if(PlayerPrefs.HasKey("PlanetS" + (ItemIndex+1))) {
					PlayerPrefs.DeleteKey("PlanetS" + (ItemIndex+1));
				}
				if(PlayerPrefs.HasKey("T.Item" + (ItemIndex+1))) {
					PlayerPrefs.DeleteKey("T.Item" + (ItemIndex+1));
				}
			}
			
			if(ItemA.SpdMtrList[StatusData.Wheels[0].Index + 1] == false) {
				StatusData.Wheels[0].Level = 0;
				
				if(PlayerPrefs.HasKey("SpdMtr")) {
					PlayerPrefs.DeleteKey("SpdMtr");
				}
				if(PlayerPrefs.HasKey("Planet")) {
					PlayerPrefs.DeleteKey("Planet");
				}
			}
			
			ItemIndex++;
		}
		
		// StatusData.Save runs before the Captain and Tank keys are deleted, and PlayerPrefs.Save
		// then writes everything.
		StatusData.Save();
{
			if(PlayerPrefs.HasKey("Captain"))
				PlayerPrefs.DeleteKey("Captain");
			if(PlayerPrefs.HasKey("Tank"))
				PlayerPrefs.DeleteKey("Tank");
		}
		PlayerPrefs.Save();
		
	}
	
	/// <summary>
	/// After WaitSec it stops the animation, hides the timer, silences all sound, and swaps the
	/// follow camera for the orbit camera with the score shown. 2.5 s later it shows the end
	/// buttons, places a black-hole effect at the captain that is gone 0 + 5 s later, and starts
	/// the achievement pop-up.
	/// </summary>
	IEnumerator GameEnd(float WaitSec) {
		
		yield return new WaitForSeconds(WaitSec);
		MyAnimation.enabled = false;
		
		InGameStage_Time.TimeText.gameObject.SetActive(false);
		InGameSoundControl.DestroyAllSound();
		
		CameraScript_Rotate.enabled = true;
		CameraScript_Follow.enabled = false;
		
		ShowScoreScript.enabled = true;
		
		yield return new WaitForSeconds(2.5f);
		ShowEndButtonScript.enabled = true;

		TPInstantiate(BlackHole.Prefab, MyTransform.position, MyTransform.rotation, 3, BlackHole.EXP, 0.0f, 5.0f, -1 );
		
		Achievement_PopUpA.PopUpStart();
		yield break;
	}
	
	/// <summary>
	/// Ends the stun: after WaitSec a planet can hit again, and PlSoundLoop may play the next hit
	/// sound.
	/// </summary>
	IEnumerator CaptainDamage(float WaitSec) {
		yield return new WaitForSeconds(WaitSec);
		CaptainDamaged = false;
		CaptainDamageColor = 0.0f;
	}

	public static bool InBH = false;

	bool Blackhole;

	void OnApplicationQuit() {
		SaveOnExit();
	}

	/// <summary>
	/// Plays the hit sound once per hit, and the death sound when the energy runs out.
	/// </summary>
	IEnumerator PlSoundLoop() {
		AudioSource s = GetComponent<AudioSource>();
		while(true) {
			yield return null;
			// This is checked first, so a fatal hit, which also sets CaptainDamaged, plays only
			// the death sound.
			if(TankLife.TankEnergy == 0.0f && TankLife.TriggerOnOff) {
				s.PlayOneShot(CBB_Dead);
				yield break;
			}
			// The inner wait lasts the 2.5 s stun, so each hit plays its sound once.
			if(CaptainDamaged) {
				s.PlayOneShot(CBB_Hit);
				while(CaptainDamaged) yield return null;
			}
		}
	}

	/// <summary>
	/// Pops up a text: a copy of the prefab showing the message in the colour and size given, gone
	/// after lifeTime seconds. The message is copied, so the caller may delete it at once.
	/// </summary>
	void TPInstantiate(GameObject prefab, Vector3 position, Quaternion rotation, int side, CString message, Color color, Color outline, float lifeTime, float size, int viewID) {
		GameObject popUp = (GameObject)Instantiate(prefab, position, rotation);
		GUIText text = popUp.GetComponent<GUIText>();
		text.text = message.ToString();
		text.material.color = color;
		text.fontSize = (int)size;
		Destroy(popUp, lifeTime);
	}

	/// <summary>
	/// Places an effect; it is gone delay + lifeTime seconds later.
	/// </summary>
	void TPInstantiate(GameObject prefab, Vector3 position, Quaternion rotation, int side, int mode, float delay, float lifeTime, int viewID) {
		Destroy(Instantiate(prefab, position, rotation), delay + lifeTime);
	}

	public static Transform PauseTransform;
}
