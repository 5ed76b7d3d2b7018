/// <summary>
/// The captain's hit state: CaptainHit when a shot hit him, CaptainInvisible while he is out of
/// play (no shots are fired then).
/// </summary>
public static class CaptainLife
{
	public static bool CaptainHit;
	public static bool CaptainInvisible;
}
