/*
 * Each enable plays the player's entry once. The transform is placed 28.05 units above the origin
 * and tweened down over 3 s. Then, with short waits between stages, the camera's walk animation
 * plays, the camera script is enabled, all monsters are generated, the pause button and shadow are
 * shown, and the level's start flag and start time are set.
 */
using UnityEngine;
using System.Collections;

public class PlayerDown : TPObject
{
	public Transform MyTransform;
	
	public PlayerDown MyScript;
	
	public TempCamera CameraScript;
	
	public MonsterManager_Pre MonsterManager;
	
	public Transform PauseButton;
	
	public MeshRenderer PlayerShadow;
	
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		StartCoroutine(PlayerDownDelegate());
	}
	
	IEnumerator PlayerDownDelegate ()
	{
		MyTransform.position = new Vector3(0,28.05f,0);
		yield return TPScript.Start();
		yield return TPScript.To(3,"localPosition",new Vector3(0,0,0));
		CameraScript.CameraAnimation.Play("PlayerWalk");
		yield return new WaitForSeconds(1f);
		CameraScript.enabled = true;
		yield return new WaitForSeconds(0.5f);
		MonsterManager.GenerateAllMon();
		yield return new WaitForSeconds(0.3f);
		PauseButton.localPosition = new Vector3(PauseButton.localPosition.x,PauseButton.localPosition.y,0);
		PlayerShadow.enabled = true;
		GameLevelData.PlayStart = true;
		GlobalValue.StartTime = Time.time;
	}
	

}
