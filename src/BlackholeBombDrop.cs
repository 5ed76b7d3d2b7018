/*
 * A pickup for a black-hole bomb. While active it waits either for the player to touch it or for
 * its lifetime to run out, and either way it goes back to Item_Manager.BombStock inactive. A drop
 * activated while Radar.IsRadar is clear claims the radar. It points the radar at itself once
 * RadarA.Target_YN is set or RadarA.Target is Blackhole_Bomb_Drop. Taking or expiring the drop
 * clears the claim.
 */
using UnityEngine;
using System.Collections;
using mset;

public class BlackholeBombDrop : TPObject {
	public BlackholeBombDrop MyBlackholeBombDrop;
	public Transform MyTransform;
	public ParticleEmitter MyCircleEmitter;
	public int BoolIndex;
	/// <summary>
	/// IsLife guards the recycle: whichever of pickup and timeout comes first clears it, so the
	/// other does nothing.
	/// </summary>
	bool IsLife;
	public ItemRadar MyRadarScp;
	
	void OnEnable() {
		TPView.AddForRPC( this );
		StartCoroutine(DestroyTime());
		IsLife = true;
		if(Radar.IsRadar == false) {
			StartCoroutine(NoticeRadar());
			MyRadarScp = null;
			Radar.IsRadar = true;
		}
	}
	
	/// <summary>
	/// The captain takes the bomb: one more black-hole bomb held, and the drop goes.
	/// </summary>
	void OnTriggerEnter(Collider col) {
		if(!IsLife || col.tag != "Player") return;
		IsLife = false;
		Radar.IsRadar = false;
		TPSetting.BHBomb++;
		UI_Captain.GBlackholeBombCount++;
		UI_Captain.SetBHBombGUI();
		MyRecycle();
	}

	public int MyObjectsIndex = TPNetwork.EMPTY;
	
	void MyRecycle() {
		if( TPNetwork.EMPTY != this.MyObjectsIndex ) TPView.Remove_Object_For_RPC( this.MyObjectsIndex );
		else TPView.Remove_Scripts_For_RPC( this );

		// Frees this drop's slot in ItemRadar.BoolList and detaches the drop before it returns to
		// the stock.
		ItemRadar.BoolList[BoolIndex] = false;
		this.gameObject.transform.parent = null;
		Item_Manager.BombStock.Add(this.gameObject);
		this.gameObject.SetActive(false);
	}
	
	IEnumerator NoticeRadar() {
		while(!RadarA.Target_YN) {
			if(RadarA.Target == TargetSelect.Blackhole_Bomb_Drop) break;
			yield return new WaitForSeconds(0.5f);
		}
		RadarA.Radar_Target_Blackhole_Bomb = MyTransform;
		RTimer.TimerA = 0.3f;
		RTimer.TimerB = 0.0f;
		RTimer.TimerC = 0.1f;
	}
	
	IEnumerator DestroyTime() {
		yield return new WaitForSeconds(BoomTimer.GetBlackBombDropLifeTime());
		if(IsLife) {
			IsLife = false;
			Radar.IsRadar = false;
			MyRecycle();
		}
	}
}
