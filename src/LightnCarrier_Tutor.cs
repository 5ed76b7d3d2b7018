using UnityEngine;
using System.Collections;

public class LightnCarrier_Tutor : TPObject
{
	private float scrollSpeed;
	
	public Transform MyTransform;
	public ParticleEmitter MyCircleEmitter;
	public LightnCarrier_Tutor MyScript;
	public int BoolIndex;
	public Transform TankSelectTrn;
	public GUITexture TankSelectGUI;
	public ItemRadar MyRadarScp;
	bool IsDead;
	public GameObject contactPar;
	// The carrier's lightning opens when it is picked up.
	public bool IsLightnOpen;
	// How many carriers have been picked up since the wave began.
	public static int CurrentLightn;
	
	void Start()
	{
		contactPar.SetActive(false);//파괴시 폭파 효과
	}
	
	/// <summary>
	/// Moves this carrier to index 0 of the item, radar and enemy lists. Removing it first keeps a
	/// single entry in each list when it is enabled again.
	/// </summary>
	void OnEnable()
	{
		DB.LevelSpawnControl++;
		
		DB.ItemTypeS.Remove(MyScript);
		ItemRadar.RadarTargetLists.Remove(this.gameObject);
		DB.EnemyControlS.Remove(this);
		
		DB.ItemTypeS.Insert(0,MyScript);
		ItemRadar.RadarTargetLists.Insert(0,this.gameObject);
		DB.EnemyControlS.Insert(0,this);
		
		SphereIndicator.MyVisibility = true;//헬퍼 인디케이터 표시
		HelpIndicator.MyVisibility = true;
		ItemRadar.MyRadared = true;//보급선 레이더 표시

		this.transform.localScale = Vector3.one;
		
		ItemRadar.MyRadared = false;//보급선 레이더 표시
		this.gameObject.layer = 1;
		MyCircleEmitter.emit = false;
		// A carrier that starts below ground is lifted to y 1 once. Nothing checks it again later.
		if(this.transform.position.y < 0)
			transform.position= new Vector3(this.transform.position.x,1,this.transform.position.z);
	}

	void OnTriggerEnter(Collider col)
	{
		// Only a carrier the camera can see can be collected.
		if(col.gameObject.tag == "Player" && this.renderer.isVisible)
		{
			// At y 100 or higher, the chase fade and sound effect 1 play instead of the normal
			// pickup.
			if(this.transform.position.y < 100){
				StartCoroutine(FadeOut());
				ContactSound();
			}
			else
			{
				StartCoroutine(FadeOut_Chase());
				FlightShip.SFXControl(1);
			}
		}
	}
	
	/// <summary>
	/// Readies the carrier for a new wave: closed, whole, seen and collectable again.
	/// </summary>
	public void ClearLightn()
	{
		IsDead = false;
		IsLightnOpen = false;
		contactPar.SetActive(false);
		MyTransform.localScale = Vector3.one;
		renderer.enabled = true;
		collider.enabled = true;
	}
	
	/// <summary>
	/// The pickup, once: the carrier opens its lightning and counts, bursts, shrinks away over
	/// 0.5 s, and recycles.
	/// </summary>
	IEnumerator FadeOut()
	{
		if(IsDead) yield break;
		IsDead = true;
		IsLightnOpen = true;
		CurrentLightn++;
		collider.enabled = false;
		contactPar.SetActive(true);
		MyCircleEmitter.emit = true;
		for(float scale = 1; scale > 0; scale -= Time.deltaTime * 2)
		{
			MyTransform.localScale = Vector3.one * scale;
			yield return null;
		}
		renderer.enabled = false;
		MyCircleEmitter.emit = false;
		MyRecycle();
	}
	
	/// <summary>
	/// From high up the carrier is first drawn down to the captain over 0.5 s, then fades as a
	/// normal pickup.
	/// </summary>
	IEnumerator FadeOut_Chase()
	{
		for(float t = 0; t < 0.5f; t += Time.deltaTime)
		{
			MyTransform.position = Vector3.Lerp(MyTransform.position, MissionManager.PlayerTrans.position, t * 2);
			yield return null;
		}
		yield return StartCoroutine(FadeOut());
	}
	
	void ContactSound()
	{
		GameObject.Find("SoundEffect").SendMessage("PlayItemGet");
	}
	
	/// <summary>
	/// Frees the spawn flag and shows the control buttons again.
	/// </summary>
	void MyRecycle()
	{
		DB.LightCarrierSpawnIndex = false;
		StartCoroutine(ControlButtonScp.ShowButton(null,true));//버튼등장
	}
}
