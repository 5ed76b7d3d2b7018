using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
[Serializable()]
public partial class UI_StartMenuFadIn : MonoBehaviour
{

	public UI_StartMenu MainMenuScp;
	public Camera_StartMenu CameraScp;
	public GUITexture FadInBackGround;
	public UI_StartMenuFadIn MyScp;
	
	private void Start()
	{
		// OnEnable has already started the wait on the first activation; it starts over here once.
		this.StopAllCoroutines();
  		this.StartCoroutine("S_WaitAbit");
	}
	
	private void OnEnable()
	{
		// Cancels any wait still running from before the disable, then resets and restarts it, so
		// no two waits ever overlap.
		this.StopAllCoroutines();
		this.AllInit();
		this.StartCoroutine("S_WaitAbit");
	}

	/// <summary>
	/// Back to the start of the fade: the dark background up, the menu and the camera sway held
	/// until it clears. Coming to the menu ends any play that had started.
	/// </summary>
	private void AllInit()
	{
		GameLevelData.PlayStart = false;
		this.FadInBackGround.enabled = true;
		this.FadInBackGround.color = new Color(0f, 0f, 0f, 0.5f);
		this.MainMenuScp.enabled = false;
		this.CameraScp.enabled = false;
		this.CameraScp.StopAllCoroutines();
	}

	/// <summary>
	/// Waits half a second, fades the background out over 20 frames, then hands over to the menu
	/// and the camera.
	/// </summary>
	private IEnumerator S_WaitAbit()
	{
		yield return new WaitForSeconds(0.5f);
		for (float alpha = 0.5f; alpha > 0f; alpha -= 0.025f)
		{
			this.FadInBackGround.color = new Color(0f, 0f, 0f, alpha);
			yield return null;
		}
		this.FadInBackGround.enabled = false;
		this.MainMenuScp.enabled = true;
		this.CameraScp.enabled = true;
	}

}
