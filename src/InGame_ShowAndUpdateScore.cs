/*
 * Shows the end-of-game high-score table for the current game mode and inserts the run's score
 * when it ranks. OnEnable saves the run's score under Save_ScoreNow. Because OnEnable runs before
 * Start, LoadScore in Start reads that same value back, loads the mode's ten stored scores, ranks
 * the run with ScoreCompare and writes the table text. Start then runs ScoreANI, which slides the
 * nine panels in and settles them. When the run beats a stored entry, ShowNewRecord later shifts
 * the table, saves it and flashes the record sign, with the ranking handed on through
 * InGame_OpeningShow.IsFinalWin and ScoreRank.
 */
using UnityEngine; 
using System.Collections;

public class InGame_ShowAndUpdateScore : MonoBehaviour {

/// <summary>
/// Horizontal pixel offsets for the panels and the texts; Start adds 64 to each before the
/// animation reads them.
/// </summary>
public int ScorePanelX;
public int ScoreTextX;

/// <summary>
/// Step counters of the settle loop in ScoreANI; both run from 0 to 11 together.
/// </summary>
int ShrinkSize;
 int ShrinkPos;

public GUITexture NewRecord;
public GUITexture ScoreTitle;
public GUITexture ScorePanel1;
public GUITexture ScorePanel2;
public GUITexture ScorePanel3;
public GUITexture ScorePanel4;
public GUITexture ScorePanel5;
public GUITexture ScorePanel6;
public GUITexture ScorePanel7;
public GUITexture ScorePanel8;
public GUITexture ScorePanel9;

/// <summary>
/// The mode's ten stored scores, best first: slot 0 is the top score and slot 9 the lowest kept.
/// </summary>
int[] ScoreArray;
bool MyCompare;
/// <summary>
/// Slot the run takes in ScoreArray. ScoreCompare sets it only when it finds a slot the run beats
/// or equals; otherwise it keeps its last value.
/// </summary>
int ScoreRank;
public GUIText Score1;
public GUIText Score2;
public GUIText Score3;
public GUIText Score4;
public GUIText Score5;
public GUIText Score6;
public GUIText Score7;
public GUIText Score8;
public GUIText Score9;
int[] GUIMove;
int time0;
int time1;
int time2;
int time3;
int time4;
int time5;
int time6;
int time7;
int time8;
int time9;
int time10;
int time11;

float ScoreMoveDis1;
public AudioClip NewRecord_Sound;

	/// <summary>
	/// Linked in the scene: the best-times board, brought up with the table.
	/// </summary>
	public UITopScore TopScoreScript;

	/// <summary>
	/// The end of the game: the run's score is saved as the last score for LoadScore, the end music
	/// plays and the best-times board comes up; the table stays hidden until ScoreANI.
	/// </summary>
	void OnEnable () {
		PlayerPrefs.SetInt("Save_ScoreNow", SetState.Score);
		Music_InGame.PlayBGM(4);
		TopScoreScript.gameObject.SetActive(true);
	
		NewRecord.guiTexture.enabled=false;
 
		ScoreTitle.guiTexture.enabled=false;
 
		ScorePanel1.guiTexture.enabled=false;
		ScorePanel2.guiTexture.enabled=false;
		ScorePanel3.guiTexture.enabled=false;
		ScorePanel4.guiTexture.enabled=false;
		ScorePanel5.guiTexture.enabled=false;
		ScorePanel6.guiTexture.enabled=false;
		ScorePanel7.guiTexture.enabled=false;
		ScorePanel8.guiTexture.enabled=false;
		ScorePanel9.guiTexture.enabled=false;

		Score1.enabled=false; 
		Score2.enabled=false;
		Score3.enabled=false;
		Score4.enabled=false;
		Score5.enabled=false;
		Score6.enabled=false;
		Score7.enabled=false;
		Score8.enabled=false;	
		Score9.enabled=false;

	}
	
	void LoadScore () {
		
	
		// A missing Save_ScoreNow reads as 0, so without a saved run the score is 0.
		GameControlCenter.SCORE=PlayerPrefs.GetInt("Save_ScoreNow", 0); 
		
		GameControlCenter.MaxScore=PlayerPrefs.GetInt("Save_MaxScore", 0); 
		// The key is cleared right after reading, so a later load without a new run sees 0.
		PlayerPrefs.SetInt("Save_ScoreNow", 0); 
		

		// Each mode's scores live in keys ScoreKey(mode)+0 to +9 (Save_HighScore_0 to 9 for easy). A
		// missing key reads as 0.
		ScoreArray=new int[10];
		for(var i=0; i<10; ++i)
		{
		ScoreArray[i]=PlayerPrefs.GetInt(ScoreKey(GameControl.CurrentGameMode)+i, 0); 
		}
	 
	// The first ShowScoreText shows the table as stored; if the run ranks, ShowNewRecord rewrites
	// it after its delay.
	ScoreCompare();
	ShowScoreText();
			
		// Allocated before Start starts ScoreANI, which later fills all ten entries with 64.
		GUIMove=new int[10];

		
	  }
	
	void Start () { 
			// Both values are replaced by LoadScore a few lines below.
			GameControlCenter.SCORE=999999999;
			GameControlCenter.MaxScore=999999999;
		 
		 ScorePanelX=ScorePanelX+64;
		 ScoreTextX=ScoreTextX+64;
	 
		LoadScore();
		StartCoroutine("ScoreANI");
	}
	
	/// <summary>
	/// Scans from the best slot down and stops at the first slot the run beats or equals. Beating a
	/// slot sets IsFinalWin and ScoreRank. Equalling one sets ScoreRank but leaves IsFinalWin
	/// false, and a run below all ten leaves IsFinalWin false. Example: with a table of 900, 800,
	/// 700 and lower, a run of 750 stops at slot 2 as a win, while a run of exactly 800 stops at
	/// slot 1 with no win. On a fresh table of zeros, any score above 0 wins slot 0.
	/// </summary>
	void ScoreCompare() {
	 
		MyCompare=false;
	 
		for(var index=0; index<10; ++index)
		{
			if(GameControlCenter.SCORE>ScoreArray[index])
			{
			InGame_OpeningShow.IsFinalWin=true;
			
			ScoreRank=index;
			break;
			}
			else if(GameControlCenter.SCORE==ScoreArray[index])
			{
			InGame_OpeningShow.IsFinalWin=false;
			ScoreRank=index;  
			break;
			}
			else
			{
			InGame_OpeningShow.IsFinalWin=false;
			}
			
			
			     
	  }
	// Only a win starts the insert and save; a tie or a miss leaves the stored table as it was.
	if(InGame_OpeningShow.IsFinalWin==true)
	UpdateScore();  
		 
	   
	}
	
	IEnumerator ScoreANI() {
		  
		// Counters start at 0, so the settle loop below runs its full eleven passes each time the
		// coroutine starts.
		ShrinkSize = 0;
		ShrinkPos=0;
		
		// A win waits half a second longer before the table appears.
		if(InGame_OpeningShow.IsFinalWin==true)
		yield return new WaitForSeconds(2.5f);
		else 
		yield return new WaitForSeconds(2.0f); 
		
 	ScoreTitle.guiTexture.enabled=true;
	foreach(GUITexture panel in new GUITexture[] { ScorePanel1, ScorePanel2, ScorePanel3, ScorePanel4, ScorePanel5, ScorePanel6, ScorePanel7, ScorePanel8, ScorePanel9 })
	panel.enabled=true;
	// Panels start 64 px apart from y 4 upward: 512-32-128-320+4-32 gives 4 for panel 1, 68 for
	// panel 2 and so on up to 516 for panel 9. Odd panels start at -ScorePanelX and even ones at
	// +ScorePanelX, so they come in from alternate sides.
	ScorePanel1.pixelInset=new Rect(-ScorePanelX,512-32-128-(64*5)+4-(64/2),256,64);	 
	// iTween moves the panel's transform x to 0.08 * 64 = 5.12 over 0.5 s at a constant rate;
	// pixelInset is not tweened.
	iTween.MoveToX(ScorePanel1.transform.gameObject, iTween.Hash(
				"x", 0.08f*64,
				"time",0.5f,								
				"easetype",iTween.EaseType.linear
				));
	
	ScorePanel2.pixelInset	  =new Rect(ScorePanelX,  512-32-128-(64*4)+4-(64/2),256,64);	 
	iTween.MoveToX(ScorePanel2.transform.gameObject, iTween.Hash(
				"x", 0.08f*64,
				"time",0.5f,								
				"easetype",iTween.EaseType.linear
				));
	
	ScorePanel3.pixelInset	  =new Rect(-ScorePanelX,512-32-128-(64*3)+4-(64/2),256,64);	 
	iTween.MoveToX(ScorePanel3.transform.gameObject, iTween.Hash(
				"x", 0.08f*64,
				"time",0.5f,								
				"easetype",iTween.EaseType.linear
				));
	
	ScorePanel4.pixelInset	  =new Rect(ScorePanelX,  512-32-128-(64*2)+4-(64/2),256,64);	 
	iTween.MoveToX(ScorePanel4.transform.gameObject, iTween.Hash(
				"x", 0.08f*64,
				"time",0.5f,								
				"easetype",iTween.EaseType.linear
				));
	 
	ScorePanel5.pixelInset	  =new Rect(-ScorePanelX,512-32-128-(64*1)+4-(64/2),256,64);	 
	iTween.MoveToX(ScorePanel5.transform.gameObject, iTween.Hash(
				"x", 0.08f*64,
				"time",0.5f,								
				"easetype",iTween.EaseType.linear
				));
	
	ScorePanel6.pixelInset    =new Rect(ScorePanelX,  512-32-128-(64*0)+4-(64/2),256,64);	 		
	iTween.MoveToX(ScorePanel6.transform.gameObject, iTween.Hash(
				"x", 0.08f*64,
				"time",0.5f,								
				"easetype",iTween.EaseType.linear
				));
	
	ScorePanel7.pixelInset    =new Rect(-ScorePanelX,512-32-128+(64*1)+4-(64/2),256,64);	 
	iTween.MoveToX(ScorePanel7.transform.gameObject, iTween.Hash(
				"x", 0.08f*64,
				"time",0.5f,								
				"easetype",iTween.EaseType.linear
				));
 	
	ScorePanel8.pixelInset	  =new Rect(ScorePanelX,  512-32-128+(64*2)+4-(64/2),256,64);
	iTween.MoveToX(ScorePanel8.transform.gameObject, iTween.Hash(
				"x", 0.08f*64,
				"time",0.5f,								
				"easetype",iTween.EaseType.linear
				));
	
	ScorePanel9.pixelInset	  =new Rect(-ScorePanelX,512-32-128+(64*3)+4-(64/2),256,64);	 
	iTween.MoveToX(ScorePanel9.transform.gameObject, iTween.Hash(
				"x", 0.08f*64,
				"time",0.5f,								
				"easetype",iTween.EaseType.linear
				));
	
		Score1.enabled=true; 
		Score2.enabled=true;
		Score3.enabled=true;
		Score4.enabled=true;
		Score5.enabled=true;
		Score6.enabled=true;
		Score7.enabled=true;
		Score8.enabled=true;	
		Score9.enabled=true;
		
		for(var index=0; index<10; ++index)
		{
		GUIMove[index]=64;
		}
		
		// The condition holds while either counter is 0 to 10. Both rise by one per pass, so the
		// loop runs eleven passes, about 1.1 s at 0.1 s each, and ends when both reach 11.
		while(
		ShrinkSize==0 ||ShrinkSize==1 || ShrinkSize==2 || ShrinkSize==3 || ShrinkSize==4 || ShrinkSize==5 ||
		ShrinkSize==6 ||ShrinkSize==7 ||ShrinkSize==8||ShrinkSize==9 || ShrinkSize==10 || 
		ShrinkPos==0 ||ShrinkPos==1 || ShrinkPos==2 || ShrinkPos==3 || ShrinkPos==4 || ShrinkPos==5 ||
		ShrinkPos==6 ||ShrinkPos==7 ||ShrinkPos==8||ShrinkPos==9 || ShrinkPos==10 
		)
		{
		
		ShrinkSize+=1;
		ShrinkPos+=1;
		// Width grows by ShrinkSize / 2 and height shrinks by ShrinkSize - ShrinkSize / 2, both in
		// whole pixels. At ShrinkSize 5 a panel is 258 by 61; at 11 it is 261 by 58.
		ScorePanel1.pixelInset=new Rect(ScorePanel1.pixelInset.x,  ScorePanel1.pixelInset.y,256+(ShrinkSize/2), 64-ShrinkSize+ShrinkSize/2);
		ScorePanel2.pixelInset=new Rect(ScorePanel2.pixelInset.x,  ScorePanel2.pixelInset.y,256+(ShrinkSize/2), 64-ShrinkSize+ShrinkSize/2);
		ScorePanel3.pixelInset=new Rect(ScorePanel3.pixelInset.x,  ScorePanel3.pixelInset.y,256+(ShrinkSize/2), 64-ShrinkSize+ShrinkSize/2);
		ScorePanel4.pixelInset=new Rect(ScorePanel4.pixelInset.x,  ScorePanel4.pixelInset.y,256+(ShrinkSize/2), 64-ShrinkSize+ShrinkSize/2);
		ScorePanel5.pixelInset=new Rect(ScorePanel5.pixelInset.x,  ScorePanel5.pixelInset.y,256+(ShrinkSize/2), 64-ShrinkSize+ShrinkSize/2);
		ScorePanel6.pixelInset=new Rect(ScorePanel6.pixelInset.x,  ScorePanel6.pixelInset.y,256+(ShrinkSize/2), 64-ShrinkSize+ShrinkSize/2);
		ScorePanel7.pixelInset=new Rect(ScorePanel7.pixelInset.x,  ScorePanel7.pixelInset.y,256+(ShrinkSize/2), 64-ShrinkSize+ShrinkSize/2);
		ScorePanel8.pixelInset=new Rect(ScorePanel8.pixelInset.x,  ScorePanel8.pixelInset.y,256+(ShrinkSize/2), 64-ShrinkSize+ShrinkSize/2);
		ScorePanel9.pixelInset=new Rect(ScorePanel9.pixelInset.x,  ScorePanel9.pixelInset.y,256+(ShrinkSize/2), 64-ShrinkSize+ShrinkSize/2);

		
		// Panel n drops by (ShrinkPos / 4) * n pixels per pass, with integer division: 0 for
		// passes 1 to 3, n for passes 4 to 7 and 2n for passes 8 to 11. Over the eleven passes
		// that adds up to 12n, so panel 1 ends 12 px lower and panel 9 ends 108 px lower.
		ScorePanel1.pixelInset=new Rect(	ScorePanel1.pixelInset.x,
											ScorePanel1.pixelInset.y-ShrinkPos/4,
											ScorePanel1.pixelInset.width , 
											ScorePanel1.pixelInset.height
										);
		ScorePanel2.pixelInset=new Rect(	ScorePanel2.pixelInset.x,
											ScorePanel2.pixelInset.y-ShrinkPos/4*2,
											ScorePanel2.pixelInset.width , 
											ScorePanel2.pixelInset.height
										);
		ScorePanel3.pixelInset=new Rect(	ScorePanel3.pixelInset.x,
											ScorePanel3.pixelInset.y-ShrinkPos/4*3,
											ScorePanel3.pixelInset.width , 
											ScorePanel3.pixelInset.height
										);
		ScorePanel4.pixelInset=new Rect(	ScorePanel4.pixelInset.x,
											ScorePanel4.pixelInset.y-ShrinkPos/4*4,
											ScorePanel4.pixelInset.width , 
											ScorePanel4.pixelInset.height
										);
		ScorePanel5.pixelInset=new Rect(	ScorePanel5.pixelInset.x,
											ScorePanel5.pixelInset.y-ShrinkPos/4*5,
											ScorePanel5.pixelInset.width , 
											ScorePanel5.pixelInset.height
										);
		ScorePanel6.pixelInset=new Rect(	ScorePanel6.pixelInset.x,
											ScorePanel6.pixelInset.y-ShrinkPos/4*6,
											ScorePanel6.pixelInset.width , 
											ScorePanel6.pixelInset.height
										);
		ScorePanel7.pixelInset=new Rect(	ScorePanel7.pixelInset.x,
											ScorePanel7.pixelInset.y-ShrinkPos/4*7,
											ScorePanel7.pixelInset.width , 
											ScorePanel7.pixelInset.height
										);
		ScorePanel8.pixelInset=new Rect(	ScorePanel8.pixelInset.x,
											ScorePanel8.pixelInset.y-ShrinkPos/4*8,
											ScorePanel8.pixelInset.width , 
											ScorePanel8.pixelInset.height
										);		
		ScorePanel9.pixelInset=new Rect(	ScorePanel9.pixelInset.x,
											ScorePanel9.pixelInset.y-ShrinkPos/4*9,
											ScorePanel9.pixelInset.width , 
											ScorePanel9.pixelInset.height
										);
												
				// Text positions are set afresh every pass: the left column at x 179 and the right
				// at 822, less ScoreTextX. Rows are 30 px apart, from y 117 for the first pair
				// (512-32-128-320+170-60-24-1) up to 233 for Score9.
				Score1.pixelOffset=new Vector2(    179-ScoreTextX,   (512-32-128-320+170-60-24-1) );
		Score1.fontSize=	50;
		if(Score1.fontSize==ShrinkSize)
		ShrinkSize=0;
		
		Score2.pixelOffset=new Vector2(	   822-ScoreTextX, 	 (512-32-128-320+170-60-24-1) );
		Score2.fontSize=	50;
		if(Score2.fontSize==ShrinkSize)
		ShrinkSize=0;
		
		Score3.pixelOffset=new Vector2(	   179-ScoreTextX,	 (512-32-128-320+200-60-24-1) );
		Score3.fontSize=	50;
		Score3.alignment= TextAlignment.Left;
		if(Score3.fontSize==ShrinkSize)
		ShrinkSize=0;
		
		Score4.pixelOffset=new Vector2(	   822-ScoreTextX, 	 (512-32-128-320+200-60-24-1) );
		Score4.fontSize=	50;
		if(Score4.fontSize==ShrinkSize)
		ShrinkSize=0;
		
		Score5.pixelOffset=new Vector2(	   179-ScoreTextX, 	 (512-32-128-320+230-60-24-1) );
		Score5.fontSize=	50;
		if(Score5.fontSize==ShrinkSize)
		ShrinkSize=0;
		
		Score6.pixelOffset=new Vector2(	   822-ScoreTextX,	 (512-32-128-320+230-60-24-1) );
		Score6.fontSize=	50;
		if(Score6.fontSize==ShrinkSize)
		ShrinkSize=0;
		
		Score7.pixelOffset=new Vector2(	   179-ScoreTextX, 	 (512-32-128-320+260-60-28-1) );
		Score7.fontSize=	50;
		if(Score7.fontSize==ShrinkSize)
		ShrinkSize=0;
		
		Score8.pixelOffset=new Vector2(	   822-ScoreTextX, 	 (512-32-128-320+260-60-28-1) );
		Score8.fontSize=	50;
		if(Score8.fontSize==ShrinkSize)
		ShrinkSize=0;
		
		Score9.pixelOffset=new Vector2(	   350+529-ScoreTextX, 	 (512-32-128-320+290-60-28-1) );
		Score9.fontSize=	50;
		if(Score9.fontSize==ShrinkSize)
		ShrinkSize=0;
		
		yield return new WaitForSeconds(0.1f);
		}

		// The panels return to 256 by 64 but keep the lowered y from the loop.
		ShrinkSize=0;
		ShrinkPos=0;
		ScorePanel1.pixelInset=new Rect(ScorePanel1.pixelInset.x, ScorePanel1.pixelInset.y, 256, 64);
		ScorePanel2.pixelInset=new Rect(ScorePanel2.pixelInset.x, ScorePanel2.pixelInset.y, 256, 64);
		ScorePanel3.pixelInset=new Rect(ScorePanel3.pixelInset.x, ScorePanel3.pixelInset.y, 256, 64);
		ScorePanel4.pixelInset=new Rect(ScorePanel4.pixelInset.x, ScorePanel4.pixelInset.y, 256, 64);
		ScorePanel5.pixelInset=new Rect(ScorePanel5.pixelInset.x, ScorePanel5.pixelInset.y, 256, 64);
		ScorePanel6.pixelInset=new Rect(ScorePanel6.pixelInset.x, ScorePanel6.pixelInset.y, 256, 64);
		ScorePanel7.pixelInset=new Rect(ScorePanel7.pixelInset.x, ScorePanel7.pixelInset.y, 256, 64);
		ScorePanel8.pixelInset=new Rect(ScorePanel8.pixelInset.x, ScorePanel8.pixelInset.y, 256, 64);
		ScorePanel9.pixelInset=new Rect(ScorePanel9.pixelInset.x, ScorePanel9.pixelInset.y, 256, 64);
 		
		yield return new WaitForSeconds(0.1f);

	}
	
	
	void UpdateScore () {
		StartCoroutine("ShowNewRecord");
	}

	IEnumerator ShowNewRecord () {
	
		// Waits 6.3 s from the win, which is past the end of the panel animation, before the table
		// changes.
		yield return new WaitForSeconds(3.80f+2.5f);
		
	// The record sound plays only for a new top score, slot 0.
	if(InGame_OpeningShow.IsFinalWin && ScoreRank==0)
	audio.PlayOneShot(NewRecord_Sound);
	
		// Entries from ScoreRank to 8 shift down one slot, and the old slot-9 value, the lowest, is lost.
		for(var index=9; index>ScoreRank; --index)
		{
		// With ScoreRank 2, slots 9 down to 3 take the values of slots 8 down to 2.
		ScoreArray[index]=ScoreArray[index-1];
		}
		ScoreArray[ScoreRank]=GameControlCenter.SCORE;
		// SaveScore writes all ten keys and refreshes the text, so the new order shows at once.
		SaveScore();

		 
	 	if(InGame_OpeningShow.IsFinalWin && ScoreRank==0)		
		NewRecord.guiTexture.enabled=true;
	 	
		// The sign is moved by (16, 16) on every win, although it is shown only for slot 0.
		iTween.MoveBy(NewRecord.gameObject, iTween.Hash(
				"amount", new Vector3(200.0f*0.08f,200.0f*0.08f , 0f),
				"time",0.5f, 
				"easetype",iTween.EaseType.linear
				));
			 
		yield return new WaitForSeconds(0.5f);
		
		// Half a second later the sign is hidden again.
		if(InGame_OpeningShow.IsFinalWin)	
		NewRecord.guiTexture.enabled=false;
 

	}
	
	 
	void SaveScore() { 
	for(var index=0; index<10; ++index)//存檔
	{
	PlayerPrefs.SetInt(ScoreKey(GameControl.CurrentGameMode)+index, ScoreArray[index]); 
	}
	ShowScoreText();
 }

	/// <summary>
	/// The key prefix of a mode's ten scores: 0 easy, 1 hard, 2 super hard (the menu's B, H and S
	/// boards).
	/// </summary>
	public static string ScoreKey(int mode) {
		// Any mode other than 1 or 2, negative values included, falls back to the easy keys.
		return mode == 1 ? "Save_HighScoreH_" : mode == 2 ? "Save_HighScoreS_" : "Save_HighScore_";
	}

	/// <summary>
	/// Writes the first nine scores of the table into Score1 to Score9, best first.
	/// </summary>
	void ShowScoreText() {
		// Slot 9 is stored and saved but has no text field, so only nine scores show.
		GUIText[] texts = { Score1, Score2, Score3, Score4, Score5, Score6, Score7, Score8, Score9 };
		for(var index=0; index<texts.Length; ++index)
		texts[index].text = "" + ScoreArray[index];
	}
}
