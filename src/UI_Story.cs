using UnityEngine;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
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
	public UI_Story()
	{
	}
	
	private void Start()
	{
		// Start and OnEnable both run on first activation, so a page-scroll coroutine may be
		// started twice.
		this.GUISetting();
		this.StartCoroutine("S_PageSCroll");
		return;
	}
	
	private void OnEnable()
	{
		this.GUISetting();
		this.StartCoroutine("S_PageScroll");
		return;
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
		return;
	}

}
