/// <summary>
/// Holds one static mission number, shared by all code, starting at zero.
/// </summary>
public static class SCP_NoticeControl {
	public static int missionNo;
}
