using UnityEngine;

/// <summary>
/// The planet energy kept between runs; it starts from what the last run saved.
/// </summary>
public static class TPScore
{
	public static bool IsPlanetEnergy = TPPlayerPrefs.GetBool("IsPlanetEnergy", "Save") == 1;
	public static int PlanetEnergy = TPPlayerPrefs.GetInt("PlanetEnergy", "Save");

	/// <summary>
	/// Saves the planet energy and writes the PlayerPrefs file at once.
	/// </summary>
	public static void SaveOnExit()
	{
		TPPlayerPrefs.SetInt("IsPlanetEnergy", "Save", IsPlanetEnergy ? 1 : 0);
		TPPlayerPrefs.SetInt("PlanetEnergy", "Save", PlanetEnergy);
		PlayerPrefs.Save();
	}
}
