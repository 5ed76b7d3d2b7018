using UnityEngine;

/// <summary>
/// On the tank: switches its engine effect and its shield (1 on, 0 off).
/// </summary>
public class TankHandler : MonoBehaviour
{
	public static TankHandler Instance;
	public Transform EngineEffect;
	public Transform Shield;

	void Awake()
	{
		Instance = this;
	}

	public void OnOffHandler_EngineEffect(int onoff)
	{
		EngineEffect.gameObject.SetActive(onoff == 1);
	}

	public void OnOffHandler_Shield(int onoff)
	{
		Shield.gameObject.SetActive(onoff == 1);
	}
}
