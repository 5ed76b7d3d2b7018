using UnityEngine;

public partial class RightTankControl : MonoBehaviour
{
	private bool IsLaser;
	private int controlfire;

	public Transform TankTransform;
	
	private bool LaserRestore;
	private float laserx;
	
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
	
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		// This is the only coroutine started on enable.
		StartCoroutine(RightFireBtnDelegate());
	}
	
	void OnDisable ()
	{
		
	}
	
	void Update ()
	{
	}
}
