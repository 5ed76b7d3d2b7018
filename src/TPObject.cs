using UnityEngine;
using System.Collections;

public class TPObject : TPObjectSuper
{
	TPObjectAccessory accessor;

	/// <summary>
	/// Waits the seconds in game time, then calls f with a TPCode for this object.
	/// </summary>
	public IEnumerator TPWaitForTime(float seconds, System.Action<TPCode> f)
	{
		yield return new WaitForSeconds(seconds);
		f(new TPCode(this, accessor ?? (accessor = new TPObjectAccessory())));
	}

	/// <summary>
	/// Runs the routine as a TPScript of this object, so the TPScript calls inside it act here.
	/// </summary>
	public new Coroutine StartCoroutine(IEnumerator routine)
	{
		return base.StartCoroutine(new TPScript(this).Steps(routine));
	}
}
