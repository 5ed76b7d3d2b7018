/*
 * Shows a five-place best-time table after CommonConst.RECORD_APPER_TIME seconds. SetScore loads
 * the table from PlayerPrefs and inserts this run's time, where lower is better. It saves the
 * table, flags a new record for first place and writes the rows as minutes and seconds. LoadScore
 * then grows the five panels over 120 steps.
 */
using UnityEngine;
using System.Collections;

public class UITopScore : MonoBehaviour
{
	private int[] TopScore;
	private string[] ScoreSaveString;
	private int YourTime;
	private bool IsCompared;
	public GUITexture ScorePanel1;
	public GUITexture ScorePanel2;
	public GUITexture ScorePanel3;
	public GUITexture ScorePanel4;
	public GUITexture ScorePanel5;
	public GUIText Score1;
	public GUIText Score2;
	public GUIText Score3;
	public GUIText Score4;
	public GUIText Score5;
	private int time1;
	private int time2;
	private int time3;
	private int time4;
	private int time5;
	void Start()
	{
		IsCompared = false;	
		StartCoroutine("LoadScore");
	}
	
	void SetScore()
	{
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			// Japanese and other languages use different keys, so each keeps its own separate
			// table.
			ScoreSaveString = new string[5]{"score1","score2","score3","score4","score5"};
		}
		else
		{
			ScoreSaveString = new string[5]{"score11d","score22d","score33d","score44d","score55d"};
		}
		
		// Keys never saved read as DefineTemp.TopScoreValue.
		TopScore = new int[5]{
			PlayerPrefs.GetInt(ScoreSaveString[0],DefineTemp.TopScoreValue),
			PlayerPrefs.GetInt(ScoreSaveString[1],DefineTemp.TopScoreValue),
			PlayerPrefs.GetInt(ScoreSaveString[2],DefineTemp.TopScoreValue),
			PlayerPrefs.GetInt(ScoreSaveString[3],DefineTemp.TopScoreValue),
			PlayerPrefs.GetInt(ScoreSaveString[4],DefineTemp.TopScoreValue)
		};
		
		YourTime = GlobalValue.GetTime();
		
		// The time goes in at the first slot holding a larger time; on a tie the older entry stays
		// ahead. Example: [60,90,120,150,180] with time 100 gives i=2. Slots 4 and 3 shift down to
		// [60,90,120,120,150], then slot 2 becomes 100, and 180 drops out.
		for(int i = 0;i < TopScore.Length;i++)
		{
			if(YourTime < TopScore[i])
			{
				for(int j = TopScore.Length-1;i < j;j--)
				{
					TopScore[j] = TopScore[j-1];
				}
				TopScore[i] = YourTime;
				// Only a first-place insert sets the record flag; nothing here sets it false.
				if(i == 0)
					GlobalValue.SetNewRecord(true);
				break;
			}
		}
				
		PlayerPrefs.SetInt(ScoreSaveString[0],TopScore[0]);
		PlayerPrefs.SetInt(ScoreSaveString[1],TopScore[1]);
		PlayerPrefs.SetInt(ScoreSaveString[2],TopScore[2]);
		PlayerPrefs.SetInt(ScoreSaveString[3],TopScore[3]);
		PlayerPrefs.SetInt(ScoreSaveString[4],TopScore[4]);
		
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			time1 = TopScore[0];
			time2 = TopScore[1];
			time3 = TopScore[2];
			time4 = TopScore[3];
			time5 = TopScore[4];
			
			// Example: 125 seconds shows "1位:2分5秒"; seconds are not zero-padded.
			Score1.text = "1位:"+(time1 / 60)+"分"+(time1 % 60)+"秒";
			Score2.text = "2位:"+(time2 / 60)+"分"+(time2 % 60)+"秒";
			Score3.text = "3位:"+(time3 / 60)+"分"+(time3 % 60)+"秒";
			Score4.text = "4位:"+(time4 / 60)+"分"+(time4 % 60)+"秒";
			Score5.text = "5位:"+(time5 / 60)+"分"+(time5 % 60)+"秒";
		}
		else
		{
			time1 = TopScore[0];
			time2 = TopScore[1];
			time3 = TopScore[2];
			time4 = TopScore[3];
			time5 = TopScore[4];
			
			Score1.text = "#1:"+(time1 / 60)+"M"+(time1 % 60)+"S";
			Score2.text = "#2:"+(time2 / 60)+"M"+(time2 % 60)+"S";
			Score3.text = "#3:"+(time3 / 60)+"M"+(time3 % 60)+"S";
			Score4.text = "#4:"+(time4 / 60)+"M"+(time4 % 60)+"S";
			Score5.text = "#5:"+(time5 / 60)+"M"+(time5 % 60)+"S";
		}
	}
	
	IEnumerator LoadScore()
	{
		yield return new WaitForSeconds(CommonConst.RECORD_APPER_TIME);
		
		SetScore();
		// Each of the 120 steps waits 4/180 seconds, about 2.67 seconds in total. Width and height
		// are both index*4 and reach 476 pixels at index 119. The inset's x is kept and its y is
		// forced to 0.
		for(int index = 0; index < 120; index++)
		{
			yield return new WaitForSeconds(4f / 180f);
			ScorePanel1.pixelInset = new Rect(ScorePanel1.pixelInset.x,0,(int)((float)index * 4f),(int)((float)index * 4f));
			ScorePanel2.pixelInset = new Rect(ScorePanel2.pixelInset.x,0,(int)((float)index * 4f),(int)((float)index * 4f));
			ScorePanel3.pixelInset = new Rect(ScorePanel3.pixelInset.x,0,(int)((float)index * 4f),(int)((float)index * 4f));
			ScorePanel4.pixelInset = new Rect(ScorePanel4.pixelInset.x,0,(int)((float)index * 4f),(int)((float)index * 4f));
			ScorePanel5.pixelInset = new Rect(ScorePanel5.pixelInset.x,0,(int)((float)index * 4f),(int)((float)index * 4f));
		}
	}
}
