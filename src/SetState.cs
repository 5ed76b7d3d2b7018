/// <summary>
/// The run's state as the services read it: the score is the HUD's total.
/// </summary>
public static class SetState
{
	public static int Score { get { return UI_Captain.TotalScore; } }
}
