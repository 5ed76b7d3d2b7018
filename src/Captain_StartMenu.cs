using UnityEngine;

public partial class Captain_StartMenu : TPObject
{
	public Transform MyTransform;

	public Animation MyAnimation;

	private string AnimationRun = "FormRun";

	private string AnimationIdle = "FormIdleBind";

	public Captain_StartMenu MyScript;

	public Camera MyCamera;

	private void Start()
	{
	}

	private void OnEnable()
	{
		 // The coroutine starts on every enable, so re-enabling the menu character restarts its
		 // run toward the target.
		 base.StartCoroutine(this.RunningToTheTarget());
	}
}
