using UnityEngine;

/// <summary>
/// The flight ship's sound effects, played by the SoundEffect object.
/// </summary>
public static class FlightShip {
	public static void SFXControl(int index) {
		GameObject.Find("SoundEffect").SendMessage("PlaySFX", index);
	}
}
