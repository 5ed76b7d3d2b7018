/// <summary>
/// Tuning values: the follow camera's field of view and height, and the time in seconds that fills
/// an empty best-times board (59 min 59 s, so any run beats it).
/// </summary>
public static class DefineTemp
{
	public static float CameraFOV = 60f;
	public static float TankCamY = 30f;
	public static int TopScoreValue = 3599;
}
