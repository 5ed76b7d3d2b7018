/*
 * Runs the tutorial's first mission: a timed captain animation and countdown, then three heart
 * reactions and a Next button that hands over to Mission2. Start starts HelpAnimation, which after
 * 21.5 s sets DB.HelpStart and launches the HeartControl coroutines; from then on Update steers
 * the heart and watches the button. The static NextButton, cached in Start, is shared by Update,
 * HeartControl and NextSetting. NextSetting fades the first background, disables this mission and
 * enables the next.
 */
using UnityEngine;
using System.Collections;

public class Mission1 : MonoBehaviour {
	
	public GUITexture HelpTag;
	public Texture MissionTag1;
	
	public Transform CaptainTransform;
	
	public Transform LeftPad;
	public Transform LeftPadCircle;
	
	
	public Transform ItemHeart1;
	public Transform ItemHeart2;
	public Transform ItemHeart3;
	
	public ItemSupplyDrop HeartScript1,HeartScript2,HeartScript3;
	public ItemRadar HeartRadar1,HeartRadar2,HeartRadar3;
	
	public Mission1 MyScript;
	public Mission2 NextScript;
	public GUITexture TalkPanel;
	
	public GUITexture Countdown2,Countdown1;
	
	public static GUITexture NextButton;
	public Transform NextButtonTransform;
	
	public Texture help_next;
	public Texture help_next_down;
	
	int TouchEnterIndex;
	int TouchExitIndex;
	int tcount;
	Touch touch;
	
	public Transform CaptainLifeFrame;
	public Transform CaptainLife1,CaptainLife2,CaptainLife3;
	
	bool IsStart;
	
	public static int MissionCount= 0;
	public Animation CaptainAnimation;	
	string currentClip;
	public int NearIndex;
	
	void Start () {
	
		// Static, so it counts every Start of any Mission1 instance and is not reset here.
		MissionCount ++;
		GameManager.MyGameStage = GameStage.Mission1;

		StartCoroutine(HelpAnimation());

		iTween.MoveTo(HelpTag.gameObject,iTween.Hash("loopType",iTween.LoopType.pingPong,"x",-0.235f,"time",2f));
		
		NextButton = NextButtonTransform.gameObject.GetComponent<GUITexture>();

}
	
	void OnEnable () {
	}
	
		/// <summary>
		/// Indices 1 and 2 turn the captain happy at 6 s and idle at 16 s; index 3 adds the Next
		/// button cue; any other index ends at once.
		/// </summary>
		IEnumerator HeartControl(int index)
	{
		if(index == 1)
		{
		yield return new WaitForSeconds(6);
		
		CaptainAnimation.CrossFade("Captain_Happy",0);
		currentClip = "Captain_Happy";
		yield return new WaitForSeconds(10);
		
		CaptainAnimation.CrossFade("Captain_Idle",0);
		currentClip = "Captain_Idle";
		}
		if(index == 2)
		{
			
		yield return new WaitForSeconds(6);
		CaptainAnimation.CrossFade("Captain_Happy",0);
		currentClip = "Captain_Happy";
		yield return new WaitForSeconds(10);
		CaptainAnimation.CrossFade("Captain_Idle",0);
		currentClip = "Captain_Idle";
		}
		if(index == 3)
		{
		yield return new WaitForSeconds(6);
		CaptainAnimation.CrossFade("Captain_Happy",0);
		currentClip = "Captain_Happy";
		yield return new WaitForSeconds(4);
		// From 10 s to 16 s the button spins back and forth over 4 s, with its pressed texture as
		// a cue.
		iTween.RotateTo(NextButton.gameObject,iTween.Hash("loopType",iTween.LoopType.pingPong,"z",360,"time",4f));//버튼 회전
		
		NextButton.texture = help_next_down;
		yield return new WaitForSeconds(6);
		CaptainAnimation.CrossFade("Captain_Idle",0);
		currentClip = "Captain_Idle";
		
		// Update's touch check needs the button enabled, so only from here can Mission2 be
		// reached.
		NextButton.enabled = true;
				
		NextButton.texture = help_next;
		iTween.Stop(NextButton.gameObject);//회전 멈추기
		// Stopping leaves the button mid-turn, so its angle is put back to DB.HelpRotateValue.
		NextButton.transform.localEulerAngles = new Vector3(0,0,DB.HelpRotateValue);
		}
	}
	
	/// <summary>
	/// After the countdown, the heart is sent toward this object's x whenever that x is more than
	/// 0.005 from the button's x and no tween runs on it, so its ping-pong runs on.
	/// </summary>
	void Update () {
		if(DB.HelpStart){
		// Every frame this overwrites the clip names set by the coroutines with the Animation's
		// clip name.
		currentClip = CaptainAnimation.clip.name;
		
		if((this.transform.localPosition.x >=NextButton.transform.localPosition.x+0.005f ||  this.transform.localPosition.x <=NextButton.transform.localPosition.x-0.005f) && !ItemHeart1.GetComponent<iTween>())
		{
			iTween.Stop(ItemHeart1.gameObject);
			
			iTween.MoveTo(ItemHeart1.gameObject,iTween.Hash("loopType", iTween.LoopType.pingPong, "x", this.transform.localPosition.x, "time", 4f));
		}
		}
		
		// Once shown, a touch on the Next button hands over to Mission2 (NextSetting takes
		// TouchEnterIndex, so one touch starts it once).
		if (TouchEnterIndex == 0 && NextButton.enabled && TPScript.Pressed(NextButton)) {
			NextButton.texture = help_next_down;
			StartCoroutine(NextSetting());
		}
	}
	
	IEnumerator NextSetting()
	{	
		// Keeps the colour and sets the fade step alpha to 0.5/8 = 0.0625.
		DB.BG[0].deltaColor=new Color(DB.BG[0].deltaColor.r,DB.BG[0].deltaColor.g,DB.BG[0].deltaColor.b,0.5f/8);
		DB.BG[0].doFade=true;
		
		iTween.Stop(NextButton.gameObject);//회전 멈추기
		NextButton.transform.localEulerAngles = new Vector3(0,0,DB.HelpRotateValue);
		TouchEnterIndex=1;
		yield return new WaitForSeconds(0.5f);
		NextButton.enabled = false; 
		iTween.Stop(ItemHeart1.gameObject);
			
		// Disabling the component stops Update but not this coroutine, which still finishes the
		// handover.
		this.enabled = false;
		TalkPanel.enabled = false;
		HelpTag.enabled = false;
		
		DB.PlayWave = true;
		MyScript.enabled = false;
		NextScript.enabled = true;		
	}
		
		/// <summary>
		/// The timeline runs speaking at 1 s, surprise at 7, happy at 12, idle at 17.5, countdown 1
		/// at 19.5, and the start at 21.5.
		/// </summary>
		IEnumerator HelpAnimation() {
			yield return new WaitForSeconds(1);
			
			CaptainAnimation.CrossFade("Captain_Speaking",0);
			currentClip = "Captain_Speaking";
			yield return new WaitForSeconds(6);
			CaptainAnimation.CrossFade("Captain_Surprise",0);
			currentClip = "Captain_Surprise";
			
			yield return new WaitForSeconds(5);
			
			CaptainAnimation.CrossFade("Captain_Happy",0);
			currentClip = "Captain_Happy";
			
			yield return new WaitForSeconds(5.5f);
			
			CaptainAnimation.CrossFade("Captain_Idle",0);
			currentClip = "Captain_Idle";
					yield return new WaitForSeconds(2);
					
				Countdown2.enabled = false;
				Countdown1.enabled = true;
				
					yield return new WaitForSeconds(2);
				
				// The sync frame and index restart at zero as play begins.
				BestSync.MyFrame = 0;
				BestSync.MySyncIndex = 0;
				
				Countdown1.enabled = false;
				
				DB.HelpStart= true;	
				PlayerObject.meventidle = false;
				
				// Nothing tells when a heart is taken, so the three reactions start together; the
				// third brings the Next button 16 s on.
				for (int i = 1; i <= 3; i++) StartCoroutine(HeartControl(i));
		}
		
		
	
	void OnDisable()
	{
	}
}
