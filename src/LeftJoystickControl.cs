/*
 * Moves and turns the captain, the first car, from the left pad. SetAnimateSpeed repeats every 0.1
 * s while enabled and sets the shoot and run speeds. Update branches on
 * GameControlCenter.DragType: 0 plays Run and enables the JoystickCode_Pal component through
 * RunTest, and 1 reads the pad position to stop, turn or lean the captain. The static IsRun
 * records whether the captain is running and is read by LeftBumperControl and LateUpdate; StopMove
 * clears it from outside.
 */
using UnityEngine; 
using System.Collections;

public class LeftJoystickControl : TPObject {

	bool Speedup;

public Transform MyTransform;

	int TempCaptainAttackMode=100;

public Animation CaptainAnimation;
     
float ShootAnimateSpeed = 8;
float RunAnimateSpeed = 4;

public Rigidbody MyRigidbody;


public static bool IsRun=false;
 
public ParticleEmitter RunEmitter;

public Transform ChaseCenter;
public Transform PlayerShadow;
	
 void SetAnimateSpeed () {
 
		// ShootAnimateSpeed is 1 if any slot in column 0 is ready, else 3; with no slots it keeps
		// its last value, 8 at first.
		for(int i=0; i<GameControlCenter.ExponentialNumber; i++) 
		{
		
		if( GameControlCenter.ExponentialCoolDownTime[i,0]<=0)
		{
		ShootAnimateSpeed=1.0f;
		break;
		}
		else 
		{
 		ShootAnimateSpeed=3.0f;
	    }
		}
		
		 	// Any DragType other than 0 or 1 keeps the last run speed.
		 	if(GameControlCenter.DragType==1)
	        RunAnimateSpeed=0.5f*4;
	        else if(GameControlCenter.DragType==0)
	        RunAnimateSpeed=1.5f*4;
	}
	
	void OnEnable () {
	
  
 	InvokeRepeating("SetAnimateSpeed", 0f, 0.1f);
	}

	void OnDisable () {
		MyRigidbody.angularVelocity=Vector3.zero;
		MyRigidbody.velocity=Vector3.zero;
	}
	
	void Update () {
	// Reset to 0 every frame, so each Lerp on them starts from 0.
	float rot=0;
	float rotZ=0;
		
	if(GameControlCenter.IsYourSelectCar==1)
	{
	
    if (GameControlCenter.DragType == 0) {
		
		if(RunEmitter.enabled==false)
		{
		RunEmitter.enabled=true;
		}

		CaptainAnimation["Run"].speed=	RunAnimateSpeed;
		CaptainAnimation["Run"].speed=3;
		CaptainAnimation.CrossFade("Run",0.5f);
		
		StartCoroutine("RunTest");
		
     
 
			// Speedup flips every frame, so ZAxisSpedUpDelay starts on every other frame while the
			// finger is down.
			if (Speedup == false) {
				Speedup = true;		 
				StartCoroutine ("ZAxisSpedUpDelay");
			}
			else
				{
					Speedup = false;
				}
			
	}	
	else if(GameControlCenter.DragType==1)
	{
	
// x from 50 to 464 is the pad column. Within it, a y of 452 or more stops the captain and a lower
// y makes him run.
if (GameControlCenter.absolutePosX >= 50 && GameControlCenter.absolutePosX <= 50 + 350 + 64) {
			
if(GameControlCenter.absolutePosY>=50+(512-32-128)+50)
{

MyRigidbody.angularVelocity=Vector3.Lerp(MyRigidbody.angularVelocity,new Vector3(0,0,-0),0.5f);
MyRigidbody.velocity=Vector3.Lerp(MyRigidbody.velocity,new Vector3(0,0,0),0.5f);

			// Turns toward yaw -90 - 90 * x / 414, a quarter of the way per frame; at x 414 that
			// target is -180.
			MyTransform.localRotation = Quaternion.Slerp (MyTransform.localRotation, Quaternion.Euler (rot, -90 - 90 * GameControlCenter.absolutePosX / (350+64), rot - 90), 0.25f);
			rot=-0;
			RunEmitter.emit=false;
													
			// Runs only on the first frame after a run: the run component is switched off, the
			// shadow snaps under ChaseCenter and IsRun clears.
			if(IsRun==true)
			{
			
				(MyRigidbody.gameObject.GetComponent("JoystickCode_Pal") as JoystickCode).enabled=false;
			Vector3 gotoPosition =MyRigidbody.transform.position;
			gotoPosition.z=MyRigidbody.transform.position.z;
			gotoPosition.x=MyRigidbody.transform.position.x;
	rotZ=Mathf.Lerp(rotZ,0,0.5f);
	PlayerShadow.position =Vector3.Lerp(PlayerShadow.position,ChaseCenter.position+Vector3.down*75,1);
	MyRigidbody.transform.position =Vector3.Lerp(MyRigidbody.transform.position,gotoPosition,0.8f);
	MyTransform.localRotation = Quaternion.Slerp (MyTransform.localRotation, Quaternion.Euler (MyTransform.localRotation.z, -90 - 90 * GameControlCenter.absolutePosX / (350+64), rot - 90), 0.1f);

	IsRun=false;
			}
			
						
			} 
			else {
						RunEmitter.emit=true;
			rot=0;
						
						// On the first running frame, the run component comes on and
						// CaptainTurnDelay holds the speed at 0 for 0.1 s.
						if(IsRun==false)  
			{	(MyRigidbody.gameObject.GetComponent("JoystickCode_Pal") as JoystickCode).enabled=true;
			StartCoroutine("CaptainTurnDelay");
			
			IsRun=true;
			}

			rotZ=Mathf.Lerp(rotZ,15,0.5f);
	 
						MyTransform.localRotation = Quaternion.Slerp (MyTransform.localRotation, Quaternion.Euler (MyTransform.localRotation.z, -90  - 20 * GameControlCenter.absolutePosY / 	(512)-90 - 90 * GameControlCenter.absolutePosX / (350+64), rot - 90), 0.25f);
				
			}
		}
		else {
		var difference = GameControlCenter.absolutePosY - (50 + (512 - 32 - 128));
                   
					   rot=Mathf.Lerp(rot,0,0.2f);
					   
					// Spin about z is pulled toward -10 only while it is above -10, and forward
					// speed is pulled toward 10 only while it is above 10.
					if(MyRigidbody.angularVelocity.z>-10)
					MyRigidbody.angularVelocity=Vector3.Lerp(MyRigidbody.angularVelocity,new Vector3(0,0,-10),0.1f);
					if(MyRigidbody.velocity.z>10)
					MyRigidbody.velocity=Vector3.Lerp(MyRigidbody.velocity,new Vector3(0,0,10),0.1f);
					
					
					 PlayerShadow.position =Vector3.Lerp(PlayerShadow.position,
					 									 ChaseCenter.position+Vector3.down*75,
														 0.1f);
	 
					// Started every frame here, so each frame zeroes the speed and sets it again
					// 0.1 s later.
					StartCoroutine("CaptainTurnDelay");
					
						RunEmitter.emit=true;
						
					 
					
						(MyRigidbody.gameObject.GetComponent("JoystickCode_Pal") as JoystickCode).enabled=true;
					
					// Lean is 70 * dy / 402 + 40 * x / 402, capped at 80. At x 0 and dy 0 it is 0,
					// giving pitch -120 and roll -90; at x 804 and dy 0 it reaches the cap of 80,
					// giving pitch -40 and roll -10.
					var lean=70 * (difference / (50 + (512 - 32 - 128))) + 40 * (GameControlCenter.absolutePosX / (50 + (512 - 32 - 128)));
					if(lean>80) 
                    lean=80;
                     
                    MyTransform.localRotation =Quaternion.Slerp(
                    MyTransform.localRotation,
                    Quaternion.Euler(
                            lean-90-30,
                            -90 + (90 * GameControlCenter.absolutePosX / (50 + 350 + 64) - 0.5f)*(180.0f / 20.0f) - 0.5f*difference * (90.0f / 50),
                                      lean-90
                        ),
                        0.25f);
		}
		
	}
	   
	   
	   }
	   
	}//EndFunc

	public GUITexture ContGuiobj;
	public bool Dragging { get { return GameControlCenter.DragType == 1; } }
	public Coroutine MyCoroutine;
	public static bool JoyStickPressed=false;
	public int MonIndex;

	JoystickCode Pal { get { return MyRigidbody.gameObject.GetComponent("JoystickCode_Pal") as JoystickCode; } }

	/// <summary>
	/// The shadow stays under the running captain.
	/// </summary>
	void LateUpdate () {
		if(IsRun) PlayerShadow.position = ChaseCenter.position + Vector3.down * 75;
	}

	/// <summary>
	/// A finger down on the pad (DragType 0): the captain runs on at his heading.
	/// </summary>
	IEnumerator RunTest () {
		Pal.enabled = true;
		IsRun = true;
		yield break;
	}

	/// <summary>
	/// A beat later the run goes at the pace SetAnimateSpeed set for the drag type, RunAnimateSpeed / 4
	/// times the base speed (1.5 finger down, 0.5 dragging).
	/// </summary>
	IEnumerator ZAxisSpedUpDelay () {
		yield return new WaitForSeconds(0.1f);
		Pal.SpeedUp = RunAnimateSpeed / 4;
	}

	/// <summary>
	/// The captain turns to his new heading on the spot for a beat, then runs off at the drag pace.
	/// </summary>
	IEnumerator CaptainTurnDelay () {
		Pal.SpeedUp = 0;
		// This method has no yield, so StartCoroutine runs its body at once: the speed is zeroed
		// immediately, and the returned ZAxisSpedUpDelay then runs as the coroutine.
		return ZAxisSpedUpDelay();
	}

	/// <summary>
	/// The finger left the pad: the captain's run is switched off (which stops his rigidbody) and
	/// IsRun cleared, so the next touch starts him again.
	/// </summary>
	public static IEnumerator StopMove () {
		// Switches off whichever JoystickCode FindObjectOfType returns; with none found, only
		// IsRun is cleared.
		JoystickCode run = FindObjectOfType(typeof(JoystickCode)) as JoystickCode;
		if(run) run.enabled = false;
		IsRun = false;
		yield break;
	}
}
