/*
 * Aims and fires the left bumper. Update counts down the shot slots in column 1 of
 * GameControlCenter's cooldown table and fires when the static IsFire is set. It then aims the
 * bumper toward ChaseCenter in homing touch mode, or from the pad position in absolutePosX and
 * absolutePosY otherwise. Fire claims the first slot whose cooldown is 0 or less, drops a landmine
 * through BulletManager and sets that slot's cooldown to 1.
 */
using UnityEngine; 

public class LeftBumperControl : TPObject {  
public Transform MyTransform;

	  /// <summary>
	  /// Pose name read by the dead-zone branch; every assignment shown sets it to Center.
	  /// </summary>
	  string move = "Center"; 
 
public Transform BumperTrans;
	
	float rot=0;
	float rotZ=0;
	
public Transform ChaseCenter;

public static bool IsFire=false;

	/// <summary>
	/// Static factor that adds -90 times its value to the roll in homing aim.
	/// </summary>
	public static float RotFac=0;

	// ! 캡틴이 맞아 끌기가 풀리면 범퍼는 가운데 자세로
	public void AnotherCap () {
		move = "Center";
		MyTransform.localRotation = Quaternion.Euler(180, 180, -90);
	}

	// ! 캡틴이 쓰러지면 범퍼 조종도 끝
	public void TankDead () {
		AnotherCap();
		enabled = false;
	}
  
 
	void OnEnable () {
	
 
	GetComponent<MeshRenderer>().enabled = false;
 

	}

	   
	void Fire () {
 
	 

		for(int i=0; i<GameControlCenter.ExponentialNumber; i++) 
		{
		if( GameControlCenter.ExponentialCoolDownTime[i,1]<=0)
		{
			GameObject.Find("SoundEffect").SendMessage("PlaySFX",0); 
			
			GameControlCenter.LBSpawnEnegyDelay=0;
			BulletManager.FireLandmineD();
										
			// A cooldown of 1 is cleared by the next Update, so the slot is free again a frame
			// later.
			GameControlCenter.ExponentialCoolDownTime[i,1]=1;  
		 
		 								
		 		BlasterCode.CharacterToEnemyDistance=0;
		
										GameControlCenter.Exponentialbool[i,1]=true;  
										GameControlCenter.ExponentialEnergyModel[i,1]	  = 0;
										GameControlCenter.ExponentialKillMe[i,1]	=false;
		break;
	}
	 } 
 
	}
	
	void Update () {
	   
		// A used shot slot cools down one step a frame and then comes free again.
		for(int i=0; i<GameControlCenter.ExponentialNumber; i++)
			if(GameControlCenter.ExponentialCoolDownTime[i,1]>0) GameControlCenter.ExponentialCoolDownTime[i,1]--;
		// 오른쪽 범퍼가 쏘면 이쪽도 쏜다
		if(IsFire) {
			IsFire = false;
			Fire();
		}
	  
	     if (GameControlCenter.DragType == 1)
    	 {
 
			
	 
		if(GameControlCenter.MyTouchType==GameControlCenter.enumTouch.HOMING) 
		{
	 
		  Vector3 MyDeltaPosition=ChaseCenter.position - MyTransform.position;
   
 		// Yaw is atan2(dx, dz) in degrees plus 90: a target straight along +z gives 90, and one
 		// along +x gives 180. Pitch uses dy against dz.
 		var angleDirection=Mathf.Atan2(MyDeltaPosition.x,MyDeltaPosition.z)*180/Mathf.PI+90;
 
		var angleRot=Mathf.Atan2(MyDeltaPosition.y,MyDeltaPosition.z)*180/Mathf.PI;
	
			// LerpAngle with t = 1 returns the target angle, so pitch and yaw snap to it, and the
			// roll is just -90 * RotFac.
			MyTransform.eulerAngles=new Vector3(Mathf.LerpAngle(MyTransform.eulerAngles.x,angleRot	,1),
                                                
                                         Mathf.LerpAngle(MyTransform.eulerAngles.y,
										 angleDirection		
					 						      ,1),
			 -90*RotFac		
		 						+
                                                  Mathf.LerpAngle(MyTransform.eulerAngles.z,
										 0	
		 
		 								,1));	
 
		
		}
		else {
 
		// The box is x 464 to 564 and y 352 to 452 (402 plus or minus 50).
		if (GameControlCenter.absolutePosX >= 50 + 350 + 64 && 
			GameControlCenter.absolutePosX <= 50 + 450 + 64 && 
			GameControlCenter.absolutePosY >= 50 + (512 - 32 - 128) - 50 && 
			GameControlCenter.absolutePosY <= 50 + (512 - 32 - 128) + 50) {
 
if(LeftJoystickControl.IsRun==false)
{
			if (move == "Center") {
				MyTransform.localRotation = Quaternion.Slerp(MyTransform.localRotation, Quaternion.Euler(180, 180, -90), 1);
			} 
			else if (move == "Up") {
				MyTransform.localRotation = Quaternion.Slerp(MyTransform.localRotation, Quaternion.Euler(0, 180, -90), 1);
			} 
			else if (move == "Right") {
				MyTransform.localRotation = Quaternion.Slerp(MyTransform.localRotation, Quaternion.Euler(90, 180, -90), 1);
			} 
			else if (move == "Down") {
				MyTransform.localRotation = Quaternion.Slerp(MyTransform.localRotation, Quaternion.Euler(180, 180, -90), 1);
			} 
			else if (move == "Left") {
				MyTransform.localRotation = Quaternion.Slerp(MyTransform.localRotation, Quaternion.Euler(270, 180, -90), 1);
			} 
} else if(LeftJoystickControl.IsRun==true)
{
			  var difference = GameControlCenter.absolutePosY - (50 + (512 - 32 - 128)); 
              // Yaw is -90 + (90 * x / 464 - 0.5) * 9 - 0.5 * dy * 1.8, where dy is the pad y less
              // 402. At x 464 and dy 0 that is 715.5, the same heading as -4.5; dy 50 turns it 45
              // further.
              MyTransform.eulerAngles = new Vector3(0, -90 + (90 * GameControlCenter.absolutePosX / (50 + 350 + 64) - 0.5f)*(180.0f / 20.0f) - 0.5f*difference * (90.0f / 50), 0);
			

}
		} 
		else {
                    var difference = GameControlCenter.absolutePosY - (50 + (512 - 32 - 128));
                    MyTransform.eulerAngles = new Vector3(0, -90 + (90 * GameControlCenter.absolutePosX / (50 + 350 + 64) - 0.5f) * (180.0f / 20.0f) - 0.5f * difference * (90.0f / 50), 0);		
		
		}
		
}


	     }

		else if(GameControlCenter.DragType == 2)
		{
		
			// Under DragType 2 the box only resets the pose name; no rotation is set.
			if (GameControlCenter.absolutePosX >= 50+350+64&&
		GameControlCenter.absolutePosX <= 50 + 450+64 && 
		GameControlCenter.absolutePosY >= 50 + (512 - 32 - 128) - 50 && 
		GameControlCenter.absolutePosY <= 50 + (512 - 32 - 128) + 50) 
			{
			move = "Center";
			}
		
		
		
		}
		
	
		// For the first car, the bumper's animation is switched off each frame.
		if(GameControlCenter.IsYourSelectCar==1) 
		{
		gameObject.GetComponent<Animation>().enabled=false;		
		}
}

}
