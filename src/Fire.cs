/// <summary>
/// How a fire left by a bomb burns: PERIOD, for a set time.
/// </summary>
public enum Fire
{
	PERIOD
}
