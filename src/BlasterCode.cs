/// <summary>
/// The captain's blaster. Supply items lower SpeedType (the reload) and ExplosionPowerType.
/// </summary>
public static class BlasterCode
{
	public static int SpeedType = 2000;

	public static int ExplosionPowerType = 400;

	public static int CharacterToEnemyDistance = 0;
}
