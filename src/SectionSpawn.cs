/// <summary>
/// Lightning carriers on their way in: counted up when one is dropped, down when it arrives.
/// </summary>
public static class SectionSpawn
{
	public static int LightSupplySpawnCount = 0;
}
