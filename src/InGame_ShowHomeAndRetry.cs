/*
 * Runs the Home and Retry buttons on the end screen. Start slides the object to (10, 10, -20) in
 * 0.3 s. Update follows the first touch from Began to Ended and acts only when both land on the
 * same button: Home ends in the menu and Retry reloads the current scene.
 */
using UnityEngine; 
using System.Collections;

public class InGame_ShowHomeAndRetry : MonoBehaviour {
public Transform EndGameGUI;

public GUITexture ButtonHome;
public GUITexture ButtonRetry;

public InGame_ShowHomeAndRetry MyScript;	



int tcount;
	Touch touch;	
	public Texture Option_Replay_up;
	public Texture Option_Replay_down;
	public Texture Option_Home_up;
	public Texture Option_Home_down;
	/// <summary>
	/// Button under the touch that began: 0 none, 1 Home, 2 Retry.
	/// </summary>
	int TouchEnterIndex;
	int TouchExitIndex;
	
	void Start () {
								    	iTween.MoveTo(gameObject, iTween.Hash(
									"position", new Vector3(10, 10, -20),
									"time",0.3f,				
	"easetype",iTween.EaseType.linear
								    	
								    			));
	}
		
		
		/// <summary>
		/// The buttons come up with their up textures.
		/// </summary>
		void OnEnable () 
	{
		ButtonHome.texture = Option_Home_up;
		ButtonRetry.texture = Option_Replay_up;
		ButtonHome.enabled = true;
		ButtonRetry.enabled = true;
		TouchEnterIndex = 0;
	}
		
		
/// <summary>
/// Hit-tests Input.mousePosition rather than the touch. Retry sets LevelSelectCenter.ISGamehard to
/// 8 and reloads the loaded scene.
/// </summary>
void PressHomeOrRetry() {
	 
 
						
				if(ButtonHome.guiTexture.HitTest(Input.mousePosition))
				{
				GameControlCenter.IsPressMenu=true;
				Destroy(EndGameGUI.gameObject);
				GameControlCenter.WaveNumber=0;
				Time.timeScale=1;
				}
				else if(ButtonRetry.guiTexture.HitTest(Input.mousePosition))
				{

				LevelSelectCenter.ISGamehard=8;
	 
				Application.LoadLevel (Application.loadedLevel);
				Destroy(EndGameGUI.gameObject);
	Time.timeScale=1;
				}

}		
		
	 
	/// <summary>
	/// A touch shows the button's down texture; releasing on the same button acts: Home starts
	/// HomeExplode on the score table's script, which outlives this one, and Retry runs
	/// PressHomeOrRetry.
	/// </summary>
void Update () {
	tcount = Input.touchCount;
	if(tcount == 0) return;
	touch = Input.GetTouch(0);
	// Home is tested first, so a point over both buttons counts as Home.
	int index = ButtonHome.HitTest(touch.position) ? 1 : ButtonRetry.HitTest(touch.position) ? 2 : 0;
	if(touch.phase == TouchPhase.Began)
	{
		TouchEnterIndex = index;
		if(index == 1) ButtonHome.texture = Option_Home_down;
		if(index == 2) ButtonRetry.texture = Option_Replay_down;
	}
	else if(touch.phase == TouchPhase.Ended && TouchEnterIndex != 0)
	{
		// Both textures go back up on any release, whether or not it acts.
		TouchExitIndex = index;
		ButtonHome.texture = Option_Home_up;
		ButtonRetry.texture = Option_Replay_up;
		if(TouchExitIndex == 1 && TouchEnterIndex == 1) EndGameGUI.GetComponent<InGame_ShowAndUpdateScore>().StartCoroutine(HomeExplode());
		else if(TouchExitIndex == 2 && TouchEnterIndex == 2) PressHomeOrRetry();
		// Cleared so that a release without a new Began does nothing.
		TouchEnterIndex = 0;
	}
	}
	IEnumerator HomeExplode () {
	
	yield return new WaitForSeconds(0.0f);
	// The button scripts and this one are destroyed at once; the coroutine keeps running because
	// it was started on the score table's script.
	Destroy(ButtonHome.GetComponent<InGame_ShowHomeAndRetry>());
	Destroy(ButtonRetry.GetComponent<InGame_ShowHomeAndRetry>());
	Destroy(MyScript);
 
	iTween.MoveBy(EndGameGUI.gameObject, iTween.Hash(
				"x", 10.24f*2f,
				"time",1.0f,
				"axis",iTween.EaseType.linear,
				"easetype",iTween.EaseType.linear
				));
	 
	yield return new WaitForSeconds(1.0f);
 
	GameControlCenter.IsPressMenu=true;
	Destroy(EndGameGUI.gameObject);
	GameControlCenter.WaveNumber=0;
	Time.timeScale=1;
	Application.LoadLevel("menu");
	
	}
}
