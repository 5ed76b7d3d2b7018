using UnityEngine;
using System.Collections;

public partial class RightTankControl : MonoBehaviour
{
	private bool IsLaser;
	private int controlfire;

	public Transform TankTransform;
	
	private bool LaserRestore;
	private float LaserEnergy;
	
	public Transform LaserCollider;
	
	
	private string move;
	private string shoot;
	
	public Animation MyAnimation;
	
	public BoxCollider MyLaserCollider;
	
	public LightningBolt MyParticleScript;
	
	public ParticleEmitter MyLaserFlash;
	public ParticleRenderer MyParticleRenderer;
	
	public ParticleEmitter MyLaserChargeFlash1;
	public ParticleEmitter MyLaserChargeFlash2;
	
	public AudioClip Tank_PowerDown;
	public AudioClip Tank_PowerUp;
	public AudioClip Tank_LaserLoop;
	
	public GUITexture LaserEnergyBar;
	
	public GUITexture FirePad;				// 오른쪽 패드
	public bool Dragging;					// 오른쪽 패드를 누르는 중
	
	// 레이저는 꺼진 채로, 에너지(LaserEnergy, 0..1)는 가득 찬 채로
	void Start ()
	{
		LaserEnergy = 1;
		MyLaserCollider.enabled = false;
	}
	
	void OnEnable ()
	{
		// This is the only coroutine started on enable.
		StartCoroutine(RightFireBtnDelegate());
	}
	
	void OnDisable ()
	{
		Dragging = false;
		Laser(false);
	}
	
	/// <summary>
	/// The laser energy drains while it fires and refills while it rests; run dry, the laser stops
	/// and fires again only once full. The bar's width is the energy (100 px full).
	/// </summary>
	void Update ()
	{
		LaserEnergy = Mathf.Clamp01(LaserEnergy + (IsLaser ? -0.25f : 0.1f) * Time.deltaTime);
		if(LaserEnergy == 0)
		{
			LaserRestore = true;
			Laser(false);
		}
		else if(LaserEnergy == 1) LaserRestore = false;
		Rect inset = LaserEnergyBar.pixelInset;
		LaserEnergyBar.pixelInset = new Rect(inset.x, inset.y, LaserEnergy * 100, inset.height);
	}
	
	/// <summary>
	/// Holding the right pad fires the tank's laser until the finger is lifted.
	/// </summary>
	IEnumerator RightFireBtnDelegate ()
	{
		while(true)
		{
			yield return TPScript.MouseDown(FirePad);
			Dragging = true;
			if(!LaserRestore) Laser(true);
			while(TPInput.GetMouseButton(0)) yield return null;
			Dragging = false;
			Laser(false);
		}
	}
	
	void Laser (bool on)
	{
		if(IsLaser == on) return;
		IsLaser = on;
		MyLaserCollider.enabled = on;
		MyLaserFlash.emit = on;
		MyLaserChargeFlash1.emit = on;
		MyLaserChargeFlash2.emit = on;
		GameObject.Find("SoundManager").audio.PlayOneShot(on ? Tank_PowerUp : Tank_PowerDown);
	}
}
