using UnityEngine;

/// <summary>
/// The model effects of a vehicle (its Child objects, off until shown) and the animation of its
/// models. Instance is the one of the vehicle out last (one also sits in the scene from the start).
/// </summary>
public class ModelEffectCreate : MonoBehaviour
{
	public static ModelEffectCreate Instance;
	public GameObject[] Child;
	public bool IsAnimationStart;

	void Awake()
	{
		Instance = this;
	}

	// ! 이펙트 생성
	public void CallChild()
	{
		Instance = this;
		foreach (GameObject c in Child) c.SetActive(false);
	}

	public void ActiveChild(int index)
	{
		if(index < Child.Length) Child[index].SetActive(true);
	}

	/// <summary>
	/// The models stop what they play and take the clip.
	/// </summary>
	public void ChildAnimStop(string clip)
	{
		foreach (Animation a in GetComponentsInChildren<Animation>())
		{
			a.Stop();
			a.Play(clip);
		}
	}

	public static void ModelStart(int index)
	{
		Instance.IsAnimationStart = true;
		Instance.ActiveChild(index);
	}

	/// <summary>
	/// The vehicle is gone: every call button of TankSelect is on again.
	/// </summary>
	public static void AllButtonOn()
	{
		TankSelect select = (TankSelect)FindObjectOfType(typeof(TankSelect));
		if(select) select.GUISeigeTank.enabled = select.GUIBumper.enabled = select.GUISatellite.enabled = true;
	}
}
