/// <summary>
/// Whether the tutorial monsters' missile is out; a new Mission4 wave turns it off.
/// </summary>
public static class MonsterShoot_Tutor {
	public static bool IsMissile;
}
