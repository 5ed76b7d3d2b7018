/// <summary>
/// IsRotate is armed at start; the first satellite bullet that reaches the planet uses it up.
/// </summary>
public static class EnemyParent
{
	public static bool IsRotate = true;
}
