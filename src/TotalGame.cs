using UnityEngine;

/// <summary>
/// The game's manager. SatLitManagerScp is the satellites' manager (set to this one when it
/// manages them itself), with the rotators of satellites A and B; the tank's landing stops them
/// and a satellite call starts them again.
/// </summary>
public class TotalGame : MonoBehaviour
{
	public static TotalGame MyScript;
	public TotalGame SatLitManagerScp;
	public SelfRotate SatLitScpARot;
	public SelfRotate SatLitScpBRot;

	void Awake()
	{
		MyScript = this;
	}

	/// <summary>
	/// After a continue the fight goes on: time and sound come back.
	/// </summary>
	public void BossFightOnStage()
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}
}
