/// <summary>
/// The captain's collision state: once he is dead nothing hits him or is hit by him.
/// </summary>
public static class Captain
{
	public static bool IsCollDisable = false;
}
