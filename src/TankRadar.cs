/*
 * Each frame places a GUI radar marker from the tank's world x and z. It is shown only while the
 * tank is off screen. An inset whose x is below -2 slides right and is sized by a fade factor, and
 * OnEnable restores that size if a slide was running.
 */
using UnityEngine;
public class TankRadar : TPObject{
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
	
	
	private float CamDistance;
	
		
	//시작
	void Start ()
	{
		
		StartCoroutine(// * 0.14초 딜레이
		this.TPWaitForTime(0.14f, delegate(TPCode t) 
		{
			ModelEffectCreate.ModelStart(1);
		}));
		
		MyTransform = transform;
	}
	
	

	void OnEnable()
	{
		if(IsRadarChase==true)
		{
			Rect inset = MyRadar.pixelInset;
			inset.x = tmprect.x;
			inset.y = tmprect.y;
			inset.width = RadarFadeTemp * 11.43f;
			inset.height = RadarFadeTemp * 13.35f;
			MyRadar.pixelInset = inset;
			
		}
	}
	
	void OnDisable()
	{
		MyRadar.enabled = false;
	}
	
	
	//업데이트
	void Update ()
	{
		
		PosX = TankLife.MyTransform.position.x;
		PosY = TankLife.MyTransform.position.z;


		
		if( PosX < -6.4f )	PosX = -6.4f;
		else if( PosX > 6.4f )	PosX = 6.4f;
		
		if( PosY < -5.6f )	PosY = -5.6f;
		else if( PosY > 8.6f )	PosY = 8.6f;

		// Clamping bounds the marker: x 10 clamps to 6.4 and gives 10.56; z -8 clamps to -5.6 and
		// gives -8.288.
		RadarX = PosX*1.65f;
		RadarY = PosY*1.48f;
		// The marker hides while the tank is on screen or the radar is off in the options.
		MyRadar.enabled = !MyRenderer.isVisible && GameControlCenter.RadarOff == 1;
		
		tmprect = new Rect(RadarX, RadarY, 24f, 25f);
		
		
		if(MyRadar.pixelInset.x < -2)
		{
			
			IsRadarChase = true;
			Rect inset = MyRadar.pixelInset;
			inset.x += 60 * Time.deltaTime;
			MyRadar.pixelInset = inset;
			// At inset x -10 after the step the factor is (20 - 10) / 20 = 0.5, so the marker is
			// 5.715 by 6.675. Below -20 the factor falls under 0, which resets it to 0 and ends
			// the chase.
			RadarFadeTemp = (20 + MyRadar.pixelInset.x) / 20;
			
			if(RadarFadeTemp < 0 || RadarFadeTemp > 1)
			{
				RadarFadeTemp = 0;
				IsRadarChase = false;
			}
			
			inset.x = tmprect.x;
			inset.y = tmprect.y;
			inset.width = RadarFadeTemp * 11.43f;
			inset.height = RadarFadeTemp * 13.35f;
			MyRadar.pixelInset = inset;

		}
		else MyRadar.pixelInset = tmprect;
	}
}
