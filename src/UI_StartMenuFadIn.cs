using System;
using System.Runtime.CompilerServices;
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
	public UI_StartMenuFadIn()
	{
	}
	
	private void Start()
	{
  		this.StartCoroutine("S_WaitAbit");
		return;
	}
	
	private void OnEnable()
	{
		// Cancels any wait still running from before the disable, then resets and restarts it, so
		// no two waits ever overlap.
		this.StopAllCoroutines();
		this.AllInit();
		this.StartCoroutine("S_WaitAbit");
		return;
	}

}
