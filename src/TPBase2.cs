/// <summary>
/// Static holder for one shared TPSpriteManager2, reachable from any code.
/// </summary>
public static class TPBase2
{
	public static TPSpriteManager2 SpriteManager2;
}
