/// <summary>
/// Black-hole bombs held; each tutorial stage starts with 3.
/// </summary>
public static class SkillBomb_Counter {
	public static int Blackhole_count = 3;
}
