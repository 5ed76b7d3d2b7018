using UnityEngine;
using System;
using System.Collections;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
[Serializable()]
public partial class UI_Story : MonoBehaviour
{
	
	public GUITexture StoryPage;
	private int PageWidth;
	private int PageHeight;
	private int PageX;
	private int PageY;
	private int tcount;
	private Touch touch;
	private int lastFingerId;
	private bool FingerTouch;
	public PlayerDown PlayerDownScript;
	public UI_Story MyScript;
	public Transform Controls;
	public MonsterManager_Pre MonsterManager;
	public TempCamera CameraScript;
	public ParticleEmitter LandingCircle;
	public LandingLight MyLight;
	public Transform PauseButton;
	public AudioClip Story_Begin;
	public MeshRenderer PlayerShadow;
	
	private void OnEnable()
	{
		this.GUISetting();
		this.StartCoroutine("S_PageScroll");
	}
	
	private void Update()
	{
		// Only the first touch is taken; FingerTouch is never cleared here, so later touches are
		// ignored.
		if (!this.FingerTouch)
		{
			this.tcount = Input.touchCount;
			if (this.tcount <= 0)
			{
				return;
			}
			this.touch = Input.GetTouch(0);
			this.lastFingerId = this.touch.fingerId;
			this.FingerTouch = true;
			// A touch registers even while this script is disabled, but the page only closes while
			// enabled.
			if (this.MyScript.enabled)
			{
				this.StartCoroutine("S_PageDownAndFadeOut");
			}
		}
	}

	/// <summary>
	/// Sets up the story: a page twice the screen's height across the whole width, its top at the
	/// screen's top, with the follow camera, the pause button and the captain's shadow held back until
	/// the landing.
	/// </summary>
	private void GUISetting()
	{
		this.PageWidth = Screen.width;
		this.PageHeight = Screen.height * 2;
		this.PageX = -Screen.width / 2;
		this.PageY = Screen.height / 2 - this.PageHeight;
		this.StoryPage.pixelInset = new Rect(this.PageX, this.PageY, this.PageWidth, this.PageHeight);
		this.StoryPage.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		this.StoryPage.enabled = true;
		this.CameraScript.enabled = false;
		this.PauseButton.localPosition = new Vector3(this.PauseButton.localPosition.x, this.PauseButton.localPosition.y, -10);
		this.PlayerShadow.enabled = false;
		this.audio.PlayOneShot(this.Story_Begin);
	}

	/// <summary>
	/// Scrolls the page up 2 px a frame until its bottom reaches the screen's bottom.
	/// </summary>
	private IEnumerator S_PageScroll()
	{
		while (this.PageY < -Screen.height / 2)
		{
			this.PageY += 2;
			this.StoryPage.pixelInset = new Rect(this.PageX, this.PageY, this.PageWidth, this.PageHeight);
			yield return null;
		}
	}

	/// <summary>
	/// Drops the page 20 px a frame while it fades out over 20 frames, then starts the landing:
	/// the landing circle and light come on and PlayerDown takes over.
	/// </summary>
	private IEnumerator S_PageDownAndFadeOut()
	{
		this.StopCoroutine("S_PageScroll");
		for (int i = 20; i > 0; i--)
		{
			this.PageY -= 20;
			this.StoryPage.pixelInset = new Rect(this.PageX, this.PageY, this.PageWidth, this.PageHeight);
			this.StoryPage.color = new Color(0.5f, 0.5f, 0.5f, 0.025f * i);
			yield return null;
		}
		this.StoryPage.enabled = false;
		this.LandingCircle.emit = true;
		this.MyLight.enabled = true;
		this.PlayerDownScript.enabled = true;
		this.MyScript.enabled = false;
	}

}
