using UnityEngine;

/// <summary>
/// The end-of-game achievement popup: a GUIText that shows how many achievements are earned.
/// </summary>
public class Achievement_PopUpA : MonoBehaviour
{
	public GUIText PopUpText;

	private static Achievement_PopUpA Instance;

	private void Awake()
	{
		Instance = this;
		PopUpText.enabled = false;
	}

	public static void PopUpStart()
	{
		int count = 0;
		foreach (Achievement a in Achievement.AchieveList)
		{
			if (a.Succeed == 1) count++;
		}
		Instance.PopUpText.text = "Achievements " + count + "/" + Achievement.AchieveList.Length;
		Instance.PopUpText.enabled = true;
	}
}
