/*
 * Runs a tank-choice screen, but only when CommonConst.GameMode is 2. On start it either fades the
 * siege tank button from white to black, turns itself off in strip mode, or, if no tutorial has
 * been played, leaves on its own after 1.5 seconds. The first press on the selection GUI records
 * in the static IsSelect whether the tank button was hit. It then waits 2.5 seconds with a tank or
 * 1.5 without. UIEnd then sets game mode 0, loads "gamemain" and destroys this object.
 */
using UnityEngine;

public class TankSelect_Tutor : MonoBehaviour
{
	public GUITexture GUISeigeTank;
	public GUITexture GUIBumper;
	public GUITexture GUISatellite;
	public GUITexture TankSelectGUI;
	public Texture GUI_btnCallX_up;
	float GUITankColor;
	float GUISpdMtrColor;
	float GUISatLitColor;
	public Transform TankSelectTrn;
	int tcount;
	Touch touch;
	int TouchEnterIndex;
	int TouchExitIndex;
	public TankSelect_Tutor MyScript;
	public SatelliteALife SatLitScpA;
	public SatelliteALife SatLitScpB;
	public Camera MainCamera;
	bool IsTouch;
	public Transform ColAwayTrn;
	public SphereCollider ColAwayCol;
	public static bool IsSelect;
	public Transform CtrlTrn;
	public Transform BHBTrn;
	public Transform STBTrn;
	public Transform FT1Trn;
	public Transform FT2Trn;
	public Transform FT3Trn;
	public Transform NMSTrn;
	public Transform PauseTrn;
	public Mission4 Mis4Scp;
	
	void Start()
	{
		if(CommonConst.GameMode != 2)
		{
			
		}
		else
		{
			// IsSelect is static, so it is cleared here; otherwise a choice from an earlier run
			// would change Resualt's delay.
			IsSelect = false;
			
			MyScript = this;
			
			if(GlobalValue.GetGameVer() != 0)
			{
				// ストリップ中の場合はスタートしない
				if(StripInterface.GetStripMode() == false)
				{
					// iTween interpolates the colour over 1.5 seconds and passes each step to
					// SetGUITankColor.
					iTween.ValueTo(MyScript.gameObject,iTween.Hash("from",Color.white,"to",Color.black,"time",1.5f,"onupdate","SetGUITankColor"));
				}
				else
				{
					// ストリップ中の場合はストリップ用ステイト
					MyScript.enabled = false;
				}
			}
			else
			{
				if(GlobalValue.GetIsTutorialed() == true)
				{
					iTween.ValueTo(MyScript.gameObject,iTween.Hash("from",Color.white,"to",Color.black,"time",1.5f,"onupdate","SetGUITankColor"));
					GlobalValue.SetSeigeCount(0, false);
				}
				else
				{
					// Tutorial not played yet: leave without waiting for a press. Disabling stops
					// Update's polling, but the pending Invoke still fires.
					Invoke("UIEnd", 1.5f);
					MyScript.enabled = false;
				}
			}
		}
	}
	
	void OnEnable()
	{
		MyScript = this;
		// With a nonzero game version, each enable shows the selection GUI again, including after
		// a strip-mode disable is lifted.
		if(GlobalValue.GetGameVer() != 0)
		{
			TankSelectGUI.gameObject.SetActive(true);
		}
	}
	
	void UIEnd()
	{
		GlobalValue.SetGameMode(0);
		Application.LoadLevel("gamemain");
		Destroy(this.gameObject);
	}
	
	void Resualt()
	{
		MyScript = this;
		// Example: a press on the tank button schedules UIEnd after 2.5 seconds, and a press
		// elsewhere after 1.5.
		if(TankSelect_Tutor.IsSelect == true)
		{
			Invoke("UIEnd", 2.5f);
		}
		else
		{
			Invoke("UIEnd", 1.5f);
		}
	}
	
	/// <summary>
	/// Called by the fade as it runs: the seige tank button takes its colour.
	/// </summary>
	void SetGUITankColor(Color color)
	{
		GUISeigeTank.color = color;
	}
	
	/// <summary>
	/// A touch on the seige tank button selects it and ends the screen; one elsewhere on the
	/// selection GUI ends it without a tank.
	/// </summary>
	void Update ()
	{
		// IsTouch is only ever set true, so only the first press schedules UIEnd.
		if(IsTouch == false && (TPScript.Pressed(GUISeigeTank) || TPScript.Pressed(TankSelectGUI)))
		{
			IsTouch = true;
			// A press that lands only on TankSelectGUI leaves IsSelect false.
			IsSelect = TPScript.Pressed(GUISeigeTank);
			Resualt();
		}
	}
}
