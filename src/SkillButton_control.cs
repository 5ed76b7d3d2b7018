/// <summary>
/// Holds one static bomb index, shared by all code, starting at zero.
/// </summary>
public static class SkillButton_control {
	public static int Blackhole_Index;
}
