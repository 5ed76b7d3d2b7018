using UnityEngine; 

public class ItemSupplyDrop : TPObject {
 
 public int BoolIndex=3;

 public ItemSupplyDrop MyScript;
 public Transform MyTransform;
 
public ParticleEmitter MyCircleEmitter;


	bool IsLife=true;

public ItemRadar MyRadarScp;

	 
	void OnEnable () {
	
	
	StartCoroutine("Timer");
	
 	StartCoroutine("RadarSetting");

	}
 
	
	void OnTriggerEnter (Collider col) {
		// Only the ItemDetect collider collects the supply. Other tags are ignored.
		if (col.tag == "ItemDetect") {
		
		GameObject.Find("SoundEffect").SendMessage("PlayItemGet");
		
		
		// Each pickup lowers SpeedType by 50 and ExplosionPowerType by 120. At 1500 or below,
		// SpeedType is set to 700, and ExplosionPowerType never drops under 40.
		BlasterCode.SpeedType-=50;
	   
		BlasterCode.ExplosionPowerType-=120;
  
		if(BlasterCode.SpeedType<=1500)
		BlasterCode.SpeedType=700;
		
		if(BlasterCode.ExplosionPowerType<=40)
		BlasterCode.ExplosionPowerType=40;
		
		
  
		MyScript.MyCircleEmitter.emit=true;
		
		// Five Fade coroutines run at once.
		StartCoroutine("Fade");
		StartCoroutine("Fade");
		StartCoroutine("Fade");
		StartCoroutine("Fade");
		StartCoroutine("Fade");
		
		IsLife=false;
		
		GameObject.Find("ShowItemText").SendMessage("Sent",0); 
		
		// Stores the pickup position for the item text shown next.
		InGame_OpeningShow.Item0_Theta=MyTransform.position;  
		StartCoroutine("ShowItemText_0");
	
		    } else {
		        return;
					}
	}

void MyRecycle() {
			IsLife=false;
}

}
