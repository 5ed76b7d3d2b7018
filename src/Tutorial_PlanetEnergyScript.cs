/// <summary>
/// The planet's energy in the tutorial; the drill drains it one unit at a time.
/// </summary>
public static class Tutorial_PlanetEnergyScript {
	public static int PlanetEnergy = 100;
}
