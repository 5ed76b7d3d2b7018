using UnityEngine;
/// <summary>
/// Moves a GUITexture marker so it follows the bike's world position on the radar.
/// </summary>
public class SpeedMotorRadar : TPObject{
	public Transform MyTransform;
	public SkinnedMeshRenderer MyRenderer;
	
	private string entercolname;
	private string exitcolname;
	
	private float PosX;
	private float PosY;
	
	private float RadarX;
	private float RadarY;
	
	private Rect tmprect;
	public GUITexture MyRadar;
	
	//레이더 플래시용
	private float RadarFadeTemp;
	private bool IsRadarChase; 
	
	//시작

	void Start ()
	{
		MyTransform = transform;
		SpeedMotorLife.MyAnimation["Spd_hit"].speed = 2;	// 탱크 애니메이션 속도	
		StartCoroutine(// * 0.4초 딜레이
		this.TPWaitForTime(0.4f, delegate(TPCode t) 
		{
			ModelEffectCreate.ModelStart(1);
		}));
	}
	


	/// <summary>
	/// If a chase was in progress, re-enabling restores the last computed rect and fade size.
	/// </summary>
	void OnEnable()
	{
		if(IsRadarChase==true)
		{
			Rect inset = MyRadar.pixelInset;
			inset.x = tmprect.x;
			inset.y = tmprect.y;
			inset.width = RadarFadeTemp * 18.4f;
			inset.height = RadarFadeTemp * 20;
			MyRadar.pixelInset = inset;
			
		}

	}
	
	// 카메라를 멀리 보냈을때 반사적으로 만들어준,     본래는카메라 각도떄문에 자연스럽게 보였었음. near가 넓기 때문에..
	private float CamDistance;
			


	
	//업데이트
	void Update ()
	{
		// The bike's position is shifted by 1.1 and 1.289 before clamping. World z drives radar y.
		PosX = SpeedMotorLife.MyTransform.position.x - 1.1f;
		PosY = SpeedMotorLife.MyTransform.position.z - 1.289f;


		
		// Position is clamped to x in [-6.4, 6.4] and y in [-5.6, 8.6], then scaled and rounded to
		// 3 decimals. For example, x 6.4 becomes 10.496.
		if( PosX < -6.4f )	PosX = -6.4f;
		else if( PosX > 6.4f )	PosX = 6.4f;
		
		if( PosY < -5.6f )	PosY = -5.6f;
		else if( PosY > 8.6f )	PosY = 8.6f;

		RadarX = (float)System.Math.Round(PosX*1.64f, 3);
		RadarY = (float)System.Math.Round(PosY*1.46f, 3);
		// The marker hides while the bike is on screen or the radar is off in the options.
		MyRadar.enabled = !MyRenderer.isVisible && GameControlCenter.RadarOff == 1;
		
			
		tmprect = new Rect(RadarX, RadarY, 24f, 25f);
		
		// While the inset x is below -2, it moves right at 60 pixels per second. The fade factor
		// (20 + x) / 20 then sizes the marker; otherwise the marker takes the rect whole.
		if(MyRadar.pixelInset.x < -2)
		{
			
			IsRadarChase = true;
			Rect inset = MyRadar.pixelInset;
			inset.x += 60 * Time.deltaTime;
			MyRadar.pixelInset = inset;
			RadarFadeTemp = (20 + MyRadar.pixelInset.x)/20;
			
			// A factor outside 0..1 resets to 0 and ends the chase.
			if(RadarFadeTemp < 0 || RadarFadeTemp > 1)
			{
				RadarFadeTemp = 0;
				IsRadarChase = false;
			}

			inset.x = tmprect.x;
			inset.y = tmprect.y;
			inset.width = RadarFadeTemp * 18.4f;
			inset.height = RadarFadeTemp * 20;
			MyRadar.pixelInset = inset;
		}
		else MyRadar.pixelInset = tmprect;
	}
	
	void OnDisable()
	{
		MyRadar.enabled = false;
		// In Special mode, disabling clears item slot 9 on the Speeder.
		if(BattleOptionManager.Mode == "Special")
		{
			Speeder.IsItemRun[9] = 0;
		}
	}
}
