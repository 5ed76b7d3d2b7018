using UnityEngine;
using System.Collections;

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

	/// <summary>
	/// Runs for 2 s from where he stands to his place, the origin of his parent, then idles facing
	/// the camera.
	/// </summary>
	IEnumerator RunningToTheTarget()
	{
		MyAnimation.CrossFade(AnimationRun);
		yield return TPScript.Start();
		yield return TPScript.To(2f, "localPosition", Vector3.zero);
		Vector3 eye = MyCamera.transform.position;
		MyTransform.LookAt(new Vector3(eye.x, MyTransform.position.y, eye.z));
		MyAnimation.CrossFade(AnimationIdle);
	}
}
