/*
 * Animates the tank, the second car, from the left pad. A finger down plays Run at speed 3.
 * Dragging within the pad column pitches ChaseCenter by a tilt taken from the pad position and
 * plays the animation. Dragging outside the column stops the animation and gives ChaseCenter the
 * tank's rotation.
 */
using UnityEngine; 

public class LeftTankControl : MonoBehaviour {

public Transform MyTransform;

	string move = "Center";
 
    
	 
public Animation MyAnimation;
public Transform ChaseCenter;

	// 왼쪽 패드를 끄는 중
	public bool Dragging { get { return GameControlCenter.DragType == 1; } }


	void OnEnable () {
	
	}

	void Update () {
	
		 if(GameControlCenter.IsYourSelectCar==2)
	  {
	  
    if (GameControlCenter.DragType == 0) 
        {


					MyAnimation["Run"].speed=3;
				
					MyAnimation.CrossFade("Run",0.5f);
		
					}	
	else if(GameControlCenter.DragType==1)
	{
	
	if (GameControlCenter.absolutePosX >= 50 && GameControlCenter.absolutePosX <= 50 + 350+64) 
	{

	 
	     var difference = GameControlCenter.absolutePosY - (50 + (512 - 32 - 128));

 
	  	// At x 402 and dy 0, tilt is 40 - 60 = -20, so ChaseCenter pitches to -20.
	  	var tilt=100 * (difference / (50 + (512 - 32 - 128))) 
           + 40 * (GameControlCenter.absolutePosX / (50 + (512 - 32 - 128))) - 60;		
		
 	  // tilt of -100 or less pitches to 60, above 0 to 0, otherwise to tilt. Vector3.left.y is 0.
 	  if(tilt<=-100)
	{
		ChaseCenter.transform.localRotation=Quaternion.Euler(60,Vector3.left.y,-270);
	}
	  else if(tilt>0)
	{
		ChaseCenter.transform.localRotation=Quaternion.Euler(0,Vector3.left.y,-270);
	}
	  else
	{
		ChaseCenter.transform.localRotation=Quaternion.Euler(tilt,Vector3.left.y,-270);
	}
	
              MyAnimation.Play();
              
	 
	   
	        }
	else {
	
	MyAnimation.Stop();
			ChaseCenter.transform.localRotation=MyTransform.localRotation;
}
	
		} 
	  
	  }
	  
	  
	}
}
