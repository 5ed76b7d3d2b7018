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
		// Only the ItemDetect collider collects the supply, once. Other tags are ignored.
		if (col.tag == "ItemDetect" && IsLife) {
		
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
		TPSetting.SupplyItem++;
		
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

	/// <summary>
	/// A drop comes back whole and alive; left alone for 10 s it expires.
	/// </summary>
	System.Collections.IEnumerator Timer () {
		IsLife=true;
		MyTransform.localScale=Vector3.one;
		MyCircleEmitter.emit=false;
		yield return new WaitForSeconds(10.0f);
		if(IsLife) {
			MyRecycle();
			ItemRadar.BoolList[BoolIndex]=false;
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The drop holds its radar slot while it is out, and its marker goes as soon as it is taken.
	/// </summary>
	System.Collections.IEnumerator RadarSetting () {
		ItemRadar.BoolList[BoolIndex]=true;
		while(IsLife) yield return null;
		ItemRadar.BoolList[BoolIndex]=false;
		MyRadarScp.HideRadar();
	}

	/// <summary>
	/// Shrinks the taken drop a fifth each frame (five at once shrink it fast) until it is gone.
	/// </summary>
	System.Collections.IEnumerator Fade () {
		while(MyTransform.localScale.x>0.05f) {
			MyTransform.localScale*=0.8f;
			yield return null;
		}
	}

	/// <summary>
	/// Holds the item text over the pickup spot for 1.5 s, then the drop is done.
	/// </summary>
	System.Collections.IEnumerator ShowItemText_0 () {
		Transform text=GameObject.Find("ShowItemText").transform;
		Vector3 spot=Camera.main.WorldToViewportPoint(MyTransform.position);
		text.position=new Vector3(spot.x,spot.y,text.position.z);
		yield return new WaitForSeconds(1.5f);
		gameObject.SetActive(false);
	}

}
