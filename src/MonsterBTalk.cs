/// <summary>
/// Monster B's talk slots, indexed by the monster's BoolIndex: BoolIndex says a B is talking,
/// MyIndex its line (-1 none). RandomBool allows a random line; IfAIPSCount counts the lines
/// toward the dying one.
/// </summary>
public static class MonsterBTalk
{
	public static bool[] BoolIndex = new bool[4];
	public static int[] MyIndex = { -1, -1, -1, -1 };
	public static bool RandomBool;
	public static int IfAIPSCount;
}
