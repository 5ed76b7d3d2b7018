/*
 * Places a spawned tank each time it is enabled. With ControllType 1 it starts a 0.5-second linear
 * slide to CommonConst.ConcentrateTankZ. A TPCode with 0 as its count then sets the position to
 * _POSX_, _POSY_, _POSZ_. The trail is held at zero length and given 0.1 again through a second
 * TPCode with a count of 15.
 */
using UnityEngine;

public class TankSpawn : TPObject {
	
	public Transform MyTransform;
	public TrailRenderer MyTrailRenderer;
	public TankSpawn MyScript;
	// 내려앉을 자리 (TankSelect가 캡틴 옆으로 정한다)
	public float _POSX_;
	public float _POSY_;
	public float _POSZ_;
	void Start () {
		MyScript = GetComponent("TankSpawn") as TankSpawn;
	}
	void OnEnable()
	{
	
		if(GlobalValue.ControllType == 1)
		{
			iTween.MoveTo(MyScript.gameObject, iTween.Hash("position",new Vector3(MyTransform.position.x,MyTransform.position.y,CommonConst.ConcentrateTankZ),"islocal",false,"time",0.5f,"easetype",iTween.EaseType.linear));
		}
		
		new TPCode(delegate(TPCode t){
		MyTransform.position = new Vector3(MyScript._POSX_,MyScript._POSY_,MyScript._POSZ_);
		},0,this,true);
	
		// A trail time of 0 draws no trail, so the jump to the landing spot leaves no streak.
		MyTrailRenderer.time = 0f;
			new TPCode(delegate(TPCode t){		
			MyTrailRenderer.time = 0.1f;
			},15,this,false);
	}
}
