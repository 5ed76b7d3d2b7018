/// <summary>
/// IsRadar is set while a dropped black-hole bomb is announced on the radar.
/// </summary>
public static class Radar
{
	public static bool IsRadar = false;
}
