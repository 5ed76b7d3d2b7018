/*
 * Runs the pause-options panel by touch. Start shows one texture of each option pair to match the
 * 0/1 flags held as statics in GameControlCenter, fills the digit table, shows the stored music
 * volume and then hides the panel. Update acts only while the panel is active, and only on the
 * Began phase of the first touch. A toggle flips its flag to 1 minus the flag and calls the
 * matching sync method. Resume and Exit restore time scale and listener volume. The sound bar
 * writes UI_StartMenu.MusicVolumnIndex.
 */
using UnityEngine; 

public class InGame_Options : MonoBehaviour {

	public InGame_Options MyScript;	
	public Transform OptionUI;

	public GUITexture Option_FlipScreenL;
	public GUITexture Option_FlipScreenR;
	public GUITexture Option_HidePad;
	public GUITexture Option_ItemRadarOff;
	public GUITexture Option_ItemRadarOn;
	public GUITexture Option_Resume;
	public GUITexture Option_ExitGame;
	public GUITexture Option_MonRadarOff;
	public GUITexture Option_MonRadarOn;
	public GUITexture Option_ExpertUIOff;
	public GUITexture Option_ExpertUIOn;
	public GUITexture Option_ShowPad;


	public GUITexture Option_SoundBar;


	public GUITexture CaptainLife1;
	public GUITexture CaptainLife2;
	public GUITexture CaptainLife3;

	public GUITexture CaptainEnergyFrame;
	public GUITexture CaptainEnergyCount;
	public GUITexture LaserEnergy;
	public GUITexture TankEnergy;

	public GUITexture FireStance1;
	public GUITexture FireStance2;
	public GUITexture FireStance3;
	public GUITexture NormalSwitch;

	public GUITexture PauseButton;
	public GUITexture BtnStormBomb;
	
	float FadeCount=1;
	float Co=0;
	
	int tcount;
	Touch touch;	
	bool IsTouch;
	
	/// <summary>
	/// Screen-flip flag for this panel; it starts false on each load and drives only the two flip
	/// textures.
	/// </summary>
	bool MyFlip=false;
	
	
	public GUITexture Countdown2;
	public GUITexture Countdown1;
	
	public GUITexture[] MonsterARadar;
	public GUITexture[] MonsterBRadar;
	public GUITexture[] MonsterCRadar;
	public GUITexture[] MonsterDRadar;
	public GUITexture[] DrillRadar;
	public GUITexture[] LightnRadar;

	public GUITexture LeftPad;
	public GUITexture RightPad;
	public GUITexture LeftPadCircle;
	public GUITexture RightPadCircle;

	public Texture mainMenu_number_0;
	public Texture mainMenu_number_1;
	public Texture mainMenu_number_2;
	public Texture mainMenu_number_3;
	public Texture mainMenu_number_4;
	public Texture mainMenu_number_5;
	public Texture mainMenu_number_6;
	public Texture mainMenu_number_7;
	public Texture mainMenu_number_8;
	public Texture mainMenu_number_9;
	
	public Texture mainMenu_volSound_down;
	public Texture mainMenu_volSound_up;


public Texture Option_Resume_up;
public Texture Option_Resume_down;
public Texture Option_Home_up;
public Texture Option_Home_down;

	public GUITexture Option_SoundNumber;
	public GUITexture Option_NumberBG;
	public Transform SoundNumber;
	public Transform NumberBG;
	
	



	bool BarTouch=false;
	bool MBarTouch=false;
	bool SBarTouch=false;
	int TouchEnterIndex;
	int TouchExitIndex;
	public AudioClip ClickClip;
	/// <summary>
	/// Digit textures indexed 0 to 9 by the music volume; Start fills it, so the sound-bar branch
	/// of Update needs Start to have run.
	/// </summary>
	Texture[] Numbers;
	void OnEnable () {
	}
	
	void Start () {
		MonsterRadarOff (); 
		ItemRadarOff ();
		ShowPad ();
		ExpertUI ();
		Numbers = new Texture[] { mainMenu_number_0, mainMenu_number_1, mainMenu_number_2, mainMenu_number_3, mainMenu_number_4,
			mainMenu_number_5, mainMenu_number_6, mainMenu_number_7, mainMenu_number_8, mainMenu_number_9 };
		// MusicVolumnIndex must be 0 to 9 here, or the array index throws.
		Option_SoundNumber.texture = Numbers[UI_StartMenu.MusicVolumnIndex];
		Option_FlipScreenL.enabled = !MyFlip;
		Option_FlipScreenR.enabled = MyFlip;
		// The panel stays hidden until UI_Captain.PauseStart shows it.
		OptionUI.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// RadarOff 1 shows the On texture and 0 the Off texture; any other value leaves both as they
	/// were. The item and expert methods below follow the same pattern with their own flags.
	/// </summary>
	void MonsterRadarOff()
	{
		if (GameControlCenter.RadarOff == 1) {
			Option_MonRadarOff.enabled = false;
			Option_MonRadarOn.enabled = true;
		} else if (GameControlCenter.RadarOff == 0) {
			Option_MonRadarOff.enabled = true;
			Option_MonRadarOn.enabled = false;
		}
	}

	void ItemRadarOff () {
		if (GameControlCenter.ItemRadarOff == 1) {
			Option_ItemRadarOff.enabled = false;
			Option_ItemRadarOn.enabled = true;
		} else if (GameControlCenter.ItemRadarOff == 0) {
			Option_ItemRadarOff.enabled = true;
			Option_ItemRadarOn.enabled = false;		
		} 
	}

	/// <summary>
	/// ShowPad 0 hides both pads, the fire-stance buttons, the switch and the storm-bomb button,
	/// and clears IsShowPad; 1 shows them and sets it. The pad circles are hidden in both cases,
	/// and any other value changes nothing.
	/// </summary>
	void ShowPad () {
		if (GameControlCenter.ShowPad == 0) {
			Option_HidePad.guiTexture.enabled = true;
			Option_ShowPad.guiTexture.enabled = false;
			GameControlCenter.IsShowPad = false; 
			LeftPad.guiTexture.enabled = false;
			RightPad.guiTexture.enabled = false;
			LeftPadCircle.guiTexture.enabled = false;
			RightPadCircle.guiTexture.enabled = false;
			
			FireStance1.guiTexture.enabled = false;
			FireStance2.guiTexture.enabled = false;
			FireStance3.guiTexture.enabled = false;
			NormalSwitch.guiTexture.enabled = false;
			BtnStormBomb.guiTexture.enabled = false;
		} 
		
		else if (GameControlCenter.ShowPad == 1) {
			Option_HidePad.guiTexture.enabled = false;
			Option_ShowPad.guiTexture.enabled = true;
			GameControlCenter.IsShowPad = true;
			LeftPad.guiTexture.enabled = true;
			RightPad.guiTexture.enabled = true;
			LeftPadCircle.guiTexture.enabled = false;
			RightPadCircle.guiTexture.enabled = false;
			FireStance1.guiTexture.enabled = true;
			FireStance2.guiTexture.enabled = true;
			FireStance3.guiTexture.enabled = true;
			NormalSwitch.guiTexture.enabled = true;
			BtnStormBomb.guiTexture.enabled = true;
		}

	}

	void ExpertUI () {
		if (GameControlCenter.ExpertInGameUI == 0) {
			Option_ExpertUIOff.enabled = true;
			Option_ExpertUIOn.enabled = false;
		} else if (GameControlCenter.ExpertInGameUI == 1) {
			Option_ExpertUIOff.enabled = false;
			Option_ExpertUIOn.enabled = true;
		}
	}

/// <summary>
/// Reset is an editor callback, run when the component is added or reset; it parks the panel at x
/// 512 (320 + 64 + 128).
/// </summary>
void Reset () {
	transform.localPosition = new Vector3 (320f+64+128, 0, 80);
}

	/// <summary>
	/// While the panel is up, a touch acts at once: Resume restores time and sound and hides the
	/// panel, Exit goes to the menu, the toggles flip their option, and the bar sets the music
	/// volume (0 to 9) from the finger's place along it.
	/// </summary>
	void Update () {
		tcount = Input.touchCount;
		// Touches are ignored while the panel is hidden, so no toggle can flip during play.
		if (!OptionUI.gameObject.activeSelf || tcount == 0) return;
		touch = Input.GetTouch(0);
		// Only a touch in its Began phase acts, so a held finger triggers a control once rather
		// than every frame.
		IsTouch = touch.phase == TouchPhase.Began;
		if (!IsTouch) return;
		Vector2 p = touch.position;
		// Branches are tested in order and the first hit wins, so where textures overlap the
		// earlier control takes the touch.
		if (Option_Resume.HitTest(p)) {
			OptionUI.gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.volume = 1;
		} else if (Option_ExitGame.HitTest(p)) {
			Time.timeScale = 1;
			AudioListener.volume = 1;
			// Time.timeScale is global and survives the scene load, so it is set back to 1 before
			// the menu loads.
			Application.LoadLevel("menu");
		} else if (Option_HidePad.HitTest(p) || Option_ShowPad.HitTest(p)) {
			// 1 minus the flag swaps 0 and 1: a flag of 0 becomes 1, and the sync call then shows
			// the matching texture and pad state.
			GameControlCenter.ShowPad = 1 - GameControlCenter.ShowPad;
			ShowPad ();
		} else if (Option_MonRadarOff.HitTest(p) || Option_MonRadarOn.HitTest(p)) {
			GameControlCenter.RadarOff = 1 - GameControlCenter.RadarOff;
			MonsterRadarOff ();
		} else if (Option_ItemRadarOff.HitTest(p) || Option_ItemRadarOn.HitTest(p)) {
			GameControlCenter.ItemRadarOff = 1 - GameControlCenter.ItemRadarOff;
			ItemRadarOff ();
		} else if (Option_ExpertUIOff.HitTest(p) || Option_ExpertUIOn.HitTest(p)) {
			GameControlCenter.ExpertInGameUI = 1 - GameControlCenter.ExpertInGameUI;
			ExpertUI ();
		} else if (Option_FlipScreenL.HitTest(p) || Option_FlipScreenR.HitTest(p)) {
			MyFlip = !MyFlip;
			Option_FlipScreenL.enabled = !MyFlip;
			Option_FlipScreenR.enabled = MyFlip;
		} else if (Option_SoundBar.HitTest(p)) {
			// BarIndex maps the touch point along the bar to an index that also indexes Numbers,
			// so it has to stay within 0 to 9. The volume passed on is that index over 9: index 9
			// gives 1.0, and index 3 about 0.33.
			UI_StartMenu.MusicVolumnIndex = UI_StartMenu.BarIndex(Option_SoundBar, p);
			Option_SoundNumber.texture = Numbers[UI_StartMenu.MusicVolumnIndex];
			Music_InGame.ChageVolume(UI_StartMenu.MusicVolumnIndex / 9f);
		} else return;
		// A touch that hit no control returned above, so the click plays only for a handled touch.
		audio.PlayOneShot(ClickClip);
	}	
}
