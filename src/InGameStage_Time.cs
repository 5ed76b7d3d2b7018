using UnityEngine;

/// <summary>
/// The play-time text of the HUD, in whole seconds since the stage started. It is hidden at the end.
/// </summary>
public class InGameStage_Time : MonoBehaviour
{
	public static GUIText TimeText;

	private float StartTime;

	private void Awake()
	{
		TimeText = GetComponent<GUIText>();
	}

	private void Start()
	{
		StartTime = Time.time;
	}

	private void Update()
	{
		TimeText.text = ((int)(Time.time - StartTime)).ToString();
	}
}
