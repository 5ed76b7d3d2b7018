/// <summary>
/// The radar pointer's blink timers, reset when it takes a new target.
/// </summary>
public static class RTimer
{
	public static float TimerA;

	public static float TimerB;

	public static float TimerC;
}
