/*
 * Runs the tutorial's third mission, the drill warning. On enable it shows the intro and caches
 * the static NextButton; Start, which Unity calls after the first OnEnable, clears dust from every
 * background and raises the fire and UI flags. Update keeps the drill ping-ponging toward this
 * object's x. ClearObject hides the fire stances, the drill script and the warning, then hands
 * over to Mission4.
 */
using UnityEngine;
using System.Collections;

public partial class Mission3 : MonoBehaviour {
	public GUITexture HelpTag;
	
	public GUITexture Warning;
	public Texture MissionTag3;
	

	public Transform RightPad;
	public Transform RightPadCircle;
	
	public Transform LeftPad;
	public Transform LeftPadCircle;
	
	
	public Transform FireStance1;
	public Transform FireStance2;
	public Transform FireStance3;
	
	public Transform PlanetEnergy,PlanetEnergyFrame;
	public DrillLife_Tutor MyDrillScript;
	public Transform DrillTrans;
	
	public Mission3 MyScript;
	public Mission4 NextScript;
	public Transform CaptainTransform;
	
	public static GUITexture NextButton;
	public Transform NextButtonTransform;
	
	public Texture help_next;
	public Texture help_next_down;
	
	int MissionIndex;
	
	int TouchEnterIndex;
	int TouchExitIndex;
	int tcount;
	Touch touch;
	
	public Animation CaptainAnimation;
	string currentClip;
	public TempCamera MyCamera;
	public int NearIndex;
	
	void OnEnable () {
		HelpAnimation();
	
		// This is Mission3's own static, apart from Mission1's, and Update reads its x.
		NextButton = NextButtonTransform.gameObject.GetComponent<GUITexture>();
	}
	
		
		
	/// <summary>
	/// Mission3's intro: its tag and the drill warning show, the captain is surprised, and the
	/// drill comes up and starts digging.
	/// </summary>
	void HelpAnimation()
	{
		GameManager.MyGameStage = GameStage.Mission3;
		HelpTag.texture = MissionTag3;
		HelpTag.enabled = true;
		Warning.enabled = true;
		CaptainAnimation.CrossFade("Captain_Surprise",0);
		DrillTrans.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Shifts the GUI texture so its screen x moves to SetX screen widths: with a 1000 px screen,
	/// SetX 0 and the object at 0.3 of the width, pixelInset.x drops by 300.01.
	/// </summary>
	void SetUIPosX(Transform SetTrans, int SetX)
	{
		float screenX = Camera.main.WorldToScreenPoint(SetTrans.position).x / Screen.width; // 위치 변환 계산

		SetTrans.GetComponent<GUITexture>().pixelInset = new Rect(SetTrans.GetComponent<GUITexture>().pixelInset.x + (Screen.width * SetX - 0.01f - screenX * Screen.width), SetTrans.GetComponent<GUITexture>().pixelInset.y, SetTrans.GetComponent<GUITexture>().pixelInset.width, SetTrans.GetComponent<GUITexture>().pixelInset.height);

	}

	
	void Start () {
		
		// Every background in DB.BG drops its dust before the mission's items are set.
		for(int i = 0; i<DB.BG.Length;i++)
		{
			DB.BG[i].DestroyDust();
		}

		SetItem();

		
	}
	
	
	void SetItem()
	{
		DB.FireIndex = true;
		DB.SetUIIndex = true;
	}
	
	public void ClearObject()
	{
		
		FireStance1.gameObject.SetActive(false);
		FireStance2.gameObject.SetActive(false);
		FireStance3.gameObject.SetActive(false);
		MyDrillScript.enabled = false;
		Warning.enabled = false;
		
		StartCoroutine(this.TutorialDone());
	}
	
	
	
	IEnumerator TutorialDone()
	{
		yield return new WaitForSeconds(0);

		// Enables Mission4 before disabling this component.
		this.NextScript.enabled = true;
		this.MyScript.enabled = false;
	}
	
	void Update () {
		if(DB.HelpStart){
			
			// Replaced every frame with the Animation's clip name, as in Mission1.
			currentClip = CaptainAnimation.clip.name;
			
				// The drill follows this object's x whenever it is more than 0.005 from the
				// button's x and no tween runs on it, so its ping-pong runs on.
				if((this.transform.localPosition.x >=NextButton.transform.localPosition.x+0.005f ||  this.transform.localPosition.x <=NextButton.transform.localPosition.x-0.005f) && !DrillTrans.GetComponent<iTween>())
		{
			iTween.Stop(DrillTrans.gameObject);
			
			iTween.MoveTo(DrillTrans.gameObject,iTween.Hash("loopType", iTween.LoopType.pingPong, "x", this.transform.localPosition.x, "time", 4f));
		}
	}
	}
	
	
	void OnDisable()
	{
	}
}
