/// <summary>
/// Storm bomb stacking: with Max above 0, each storm bomb raises its level up to Max and Stack
/// counts the levels stacked.
/// </summary>
public static class BattleStack
{
	public static int Max;
	public static int Stack;
}
