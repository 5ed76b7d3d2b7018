using UnityEngine;
using System.Collections;

/// <summary>
/// Supply ship collected on contact with the player; it also recovers if it falls below the ground.
/// </summary>
public class LightnCarrier : TPObject
{
	private float scrollSpeed;
	
	public Transform MyTransform;
	public ParticleEmitter MyCircleEmitter;
	public LightnCarrier MyScript;
	public int BoolIndex;
	public ItemRadar MyRadarScp;
	bool IsDead;
	
	public UI_Captain UI_CaptainScp;

	/// <summary>
	/// The blast shown when the carrier is taken.
	/// </summary>
	public GameObject contactPar;

	/// <summary>
	/// Carriers dropped and not yet arrived, as shown on the radar.
	/// </summary>
	public static int RadarCount;
	
	void Start()
	{
		contactPar.SetActive(false);//파괴시 폭파 효과
	}
	
	void OnEnable()
	{
		// Counts every activation, including when a pooled object is reused.
		DB.LevelSpawnControl++;
		
		this.IsDead = false;
		rigidbody.isKinematic = false;
		SphereIndicator.MyVisibility = true;//헬퍼 인디케이터 표시
		HelpIndicator.MyVisibility = true;
		ItemRadar.MyRadared = true;//보급선 레이더 표시
		
		// The spawn and radar counters drop only when the ship arrives at a scale x of exactly 1.
		if(this.transform.localScale.x == 1){
			
			SectionSpawn.LightSupplySpawnCount--;
			LightnCarrier.RadarCount--;
		}
		
		this.transform.localScale = Vector3.one;
		
		ItemRadar.MyRadared = false;//보급선 레이더 표시
		this.gameObject.layer = 1;
		MyCircleEmitter.emit = false;
		
		StartCoroutine(this.PosCheck());
	}
	
	/// <summary>
	/// Checks three times whether the ship is below y 0. At 5 s and 10 s it is lifted back to y 1;
	/// if it is still below 0 at 20 s it is deactivated.
	/// </summary>
	IEnumerator PosCheck()
	{
		yield return new WaitForSeconds(5);
		
		if(this.transform.position.y < 0)
		{
			transform.position= new Vector3(this.transform.position.x,1,this.transform.position.z);
			yield return new WaitForSeconds(5);
			
			if(this.transform.position.y < 0)
			{
				transform.position= new Vector3(this.transform.position.x,1,this.transform.position.z);
				yield return new WaitForSeconds(10);
				
				if(this.transform.position.y < 0)
				{
					this.gameObject.SetActive(false);
				}
			}
		}
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		// IsDead keeps one contact from starting a second pickup.
		if(col.gameObject.tag == "Player" && !IsDead)
		{
			// Kinematic stops physics from pushing the ship while it fades.
			rigidbody.isKinematic = true;
			StartCoroutine(FadeOut());
			ContactSound();
		}
	}
	
	/// <summary>
	/// Clears the spawn flag so another carrier can spawn, then restarts the captain help.
	/// </summary>
	void MyRecycle()
	{
		DB.LightCarrierSpawnIndex = false;
		StartCoroutine(this.UI_CaptainScp.CaptainHelpInit());
	}

	void ContactSound()
	{
		GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// The taken carrier blasts, leaves the radar, hands the help back to the captain and flies off
	/// upward for 3 s before it is put away.
	/// </summary>
	IEnumerator FadeOut()
	{
		IsDead = true;
		contactPar.SetActive(true);
		MyCircleEmitter.emit = true;
		MyRadarScp.HideRadar();
		MyRecycle();
		for(float t = 0; t < 3f; t += Time.deltaTime)
		{
			MyTransform.position += Vector3.up * 10f * Time.deltaTime;
			yield return null;
		}
		contactPar.SetActive(false);
		gameObject.SetActive(false);
	}
}
