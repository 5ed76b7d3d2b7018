/*
 * Runs the right-hand control pad through six coroutines that OnEnable starts together. They share
 * the static AttackMode, TempMode and JoyStickPressed values and the Dragging, IsWarp and WarpCD
 * flags. Most of them end by starting a fresh copy of themselves, which re-arms the button after
 * each press. RightJoystickDelegate opens the pad when a stance is chosen and records it in
 * TempMode. RightFireDelegate waits on TempMode and on a stance, then runs the matching
 * ModeSetting entry's fire routine. RightFireBtnDelegate runs the current stance's shoot loop with
 * its light, sound and captain animation.
 */
using UnityEngine;
using System.Collections;

public class RightJoystickControl : TPObject
{
	/// <summary>
	/// This is the stance the pad was opened in, kept while AttackMode changes; 0 means the pad is
	/// closed. The back button restores AttackMode from it.
	/// </summary>
	public static int TempMode = 0;
	
	public Transform MyTransform;
	
	public ParticleEmitter RunEmitter;
	
	private bool IsFire;
	
	private int TempCaptainAttackMode;
	
	public MeshRenderer MyFireLightRenderer1;
	public MeshRenderer MyFireLightRenderer2;
	public MeshRenderer MyFireLightRenderer3;
	
	public Animation CaptainAnimation;
	
	public AudioSource ShootLoop;

	void Start ()
	{
		
	}
	
	void OnEnable ()
	{	
		StartCoroutine(RightAttackModeBtnDelegate());	
		StartCoroutine(ControllerModeBackBtnDelegate());
		StartCoroutine(RightAutoAttackModeDelegate());
		StartCoroutine(RightFireDelegate());
		StartCoroutine(RightFireBtnDelegate());
		StartCoroutine(GimmickBtn());
	}
	
	void OnDisable ()
	{
	}
	
	void Update ()
	{
	}
	
	IEnumerator RightAttackModeBtnDelegate ()
	{
		yield return TPScript.Start(); 
		yield return TPScript.Run(JoystickDelegate());
		yield return TPScript.MouseDown(RightAttackModeBtn);
		// While the attack-mode button is held, the run emitter is tilted to 90°. On release it
		// returns to a 45° tilt with twice the upward velocity.
		RunEmitter.localVelocity = new Vector3(0,1,-1);
		RunEmitter.transform.localRotation = Quaternion.Euler(90f,0,0);
		while(TPInput.GetMouseButton(0))
		{
			yield return null;	
		}
		yield return TPScript.MouseUp();
		RunEmitter.localVelocity = new Vector3(0,2,-1);
		RunEmitter.transform.localRotation = Quaternion.Euler(45f,0,0);
		StartCoroutine(RightAttackModeBtnDelegate());	
	}	
	
	IEnumerator ControllerModeBackBtnDelegate ()
	{
		yield return TPScript.Start(); 
		yield return TPScript.Run(RightJoystickDelegate());
		yield return TPScript.MouseDown(ControllerModeBackBtn);
		// Returns AttackMode to the stance saved when the pad opened.
		AttackMode = TempMode;
		StartCoroutine(ControllerModeBackBtnDelegate());
	}
	
	IEnumerator RightJoystickDelegate ()
	{
		yield return TPScript.Start();
		yield return TPScript.To(0.12f,"localPosition",new Vector3(0.48f,-0.015f,-0.047f)); 
		yield return TPScript.Until(()=> AttackMode != 0);
		// The stance is saved before the pad tweens to its open position.
		TempMode = AttackMode;
		
		yield return TPScript.To(0.12f,"localPosition",new Vector3(0.48f,0.115f,0)); 
		yield return TPScript.Until(()=> AttackMode == 0);
		// Once AttackMode drops back to 0 the pad closes, clearing TempMode and the gesture flags.
		// The routine then re-arms, and the gesture count restarts at 0.
		CloseRightJoystick();
		StartCoroutine(RightJoystickDelegate());
		ClearGestureCount();
		
	}
	
	IEnumerator RightAutoAttackModeDelegate ()
	{
		yield return TPScript.Start(); 
		yield return TPScript.MouseDown(RightAutoAttackModeBtn);
		yield return TPScript.To("localPosition", new Vector3(0.55f,0,0));
		yield return TPScript.To(0.1f,"localPosition", new Vector3(0.55f,-0.03f,0));
		while(TPInput.GetMouseButton(0))
		{
			yield return null;
		}
		yield return TPScript.To(0.1f,"localPosition", new Vector3(0.55f,0,0)); 
		StartCoroutine(RightAutoAttackModeDelegate());
	}
	
	/// <summary>
	/// ModeSetting is indexed by AttackMode - 1, so each use waits for a stance (AttackMode at least
	/// 1): NORMALFIRE held leaves it.
	/// </summary>
	IEnumerator RightFireDelegate ()
	{ 
		yield return TPScript.Start();
		yield return TPScript.Until(()=> RightJoystickControl.TempMode != 0);
		// In stance 1 the press is taken on the active joystick; in any other stance it is taken
		// on the machine-gun scroll view.
		yield return TPScript.MouseDown(RightJoystickControl.TempMode == 1 ? RightActiveJoystick : MachineGunScrollView);
		yield return TPScript.To(0.2f,"localPosition", new Vector3(0.55f,0,0));	
		yield return TPScript.Until(()=> AttackMode != 0);
		yield return TPScript.To(ModeSetting[AttackMode - 1], "localPosition", new Vector3(0.55f,-0.03f,0)); 
		yield return TPScript.To(0.1f,"localPosition", new Vector3(0.55f,0,0)); 
		// The stance is checked again because it can change while the tweens run.
		yield return TPScript.Until(()=> AttackMode != 0);
		// The routine waits for the selected entry's fire routine to finish before clearing the
		// gesture and re-arming.
		yield return ModeSetting[AttackMode - 1].GetComponent<RightFireModeControl>().FireDelegate();	
		KillGesture();
		StartCoroutine(RightFireDelegate());
	}
	
	IEnumerator RightFireBtnDelegate ()
	{
		yield return TPScript.Start(); 
		yield return TPScript.Until(()=> AttackMode != 0);
		
		// Only stance 1 enters EnlargeShoot. The teleport and machine-gun routines run after it on
		// every pass and return at once unless their own stance is active.
		if(AttackMode == 1)
		{
			yield return StartCoroutine(EnlargeShoot());
		}
		else
		{
			yield return null;
		}
		
		yield return StartCoroutine(TeleportShoot());
		
		yield return StartCoroutine(MachineGunShoot());
		
		yield return StartCoroutine(RightFireBtnDelegate());		
	}
	
	IEnumerator EnlargeShoot ()
	{
		while(AttackMode == 1)
		{
			yield return TPScript.MouseDown();
			ShootLoop.Play();
			MyFireLightRenderer1.enabled = true;
			CaptainAnimation.Play( "CaptainAction01");
			while(TPInput.GetMouseButton(0))
			{
				// This break leaves only the held-finger wait; the outer loop then ends because
				// the stance is no longer 1.
				if(AttackMode != 1)
				{		
					break;
				}	
				yield return new WaitForEndOfFrame();
			}
			
			ShootLoop.Stop();
			MyFireLightRenderer1.enabled = false;
		}
		yield return null;
	}
	
	IEnumerator TeleportShoot ()
	{
		// Teleport fires only in stance 2, only while off cooldown, and only while WarpBtn is at
		// unit scale.
		while(AttackMode == 2 && WarpCD == false && WarpBtn.localScale == new Vector3(1f,1f,1f))
		{
			yield return TPScript.MouseDown(WarpBtn);
			ShootLoop.Play();
			MyFireLightRenderer2.enabled = true;
			CaptainAnimation.Play( "CaptainAction01");
			
			yield return TPScript.Start();
			yield return TPScript.To(0.2f,"localPosition",new Vector3(0.54f,0.02f,0));
			// Raising IsWarp hands control to GimmickBtn, whose clearing of the flag releases the
			// wait on the next line.
			IsWarp = true;
			yield return TPScript.Until(()=> IsWarp == false);
			
			ShootLoop.Stop();	
			MyFireLightRenderer2.enabled = false;
		}
		yield return null;
	}
	
	IEnumerator MachineGunShoot ()
	{
		// The machine-gun loop keeps going until MyScrollBar's value reaches 1.
		while(AttackMode == 3 && MyScrollBar.value != 1)
		{
			yield return TPScript.MouseDown(MachineGunScrollView);
			ShootLoop.Play();
			MyFireLightRenderer3.enabled = true;
			CaptainAnimation.Play( "CaptainAction01");	
			yield return TPScript.MouseUp();
			ShootLoop.Stop();
			MyFireLightRenderer3.enabled = false;
		}
		yield return null;	
	}
	
	/// <summary>
	/// The stance the pad fires in (1 to 3, UI_Captain's stance buttons set it); 0 closes the pad.
	/// </summary>
	public static int AttackMode = 1;
	public static bool JoyStickPressed = false;
	
	public GUITexture RightAttackModeBtn;
	public GUITexture RightAutoAttackModeBtn;
	public GUITexture ControllerModeBackBtn;
	public GUITexture RightActiveJoystick;
	public GUITexture MachineGunScrollView;
	public GUITexture ContGuiobj;
	public Transform WarpBtn;
	public Transform[] ModeSetting;
	public RightFireModeControl MyScrollBar;
	
	public bool Dragging;
	public bool IsWarp;
	public bool WarpCD;
	public Coroutine MyCoroutine;
	/// <summary>
	/// Counts gestures since the pad last closed.
	/// </summary>
	private int GestureCount;
	
	/// <summary>
	/// One gesture on the pad: Dragging from the finger going down on it until it lifts; then it
	/// re-arms itself for the next.
	/// </summary>
	IEnumerator JoystickDelegate ()
	{
		yield return TPScript.MouseDown(ContGuiobj);
		// JoyStickPressed is static so other scripts can read it; RocketLauncherControl fires
		// rockets while it is set.
		Dragging = JoyStickPressed = true;
		GestureCount++;
		while(TPInput.GetMouseButton(0))
		{
			yield return null;
		}
		KillGesture();
		StartCoroutine(JoystickDelegate());
	}
	
	/// <summary>
	/// The warp of the teleport stance: once TeleportShoot raises IsWarp, a D landmine drops, the
	/// warp cools down for a second and IsWarp is cleared.
	/// </summary>
	IEnumerator GimmickBtn ()
	{
		while(true)
		{
			yield return TPScript.Until(()=> IsWarp);
			BulletManager.FireLandmineD();
			WarpCD = true;
			IsWarp = false;
			// WarpCD blocks TeleportShoot's loop for this one second.
			yield return new WaitForSeconds(1f);
			WarpCD = false;
		}
	}
	
	/// <summary>
	/// Closes the pad: no stance is open (RightFireDelegate waits for one) and no gesture runs.
	/// </summary>
	void CloseRightJoystick ()
	{
		TempMode = 0;
		KillGesture();
	}
	
	void ClearGestureCount ()
	{
		GestureCount = 0;
	}
	
	void KillGesture ()
	{
		Dragging = JoyStickPressed = false;
	}
}
