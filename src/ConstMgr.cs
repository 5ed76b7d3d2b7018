/// <summary>
/// Fixed values of the HUD, in seconds.
/// </summary>
public static class ConstMgr
{
	public const float ChargeCountdown = 10f;
	public const float BombCoolDown = 3f;
}
