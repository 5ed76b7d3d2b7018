/// <summary>
/// The tutorial's current step; the lightning effects animate in step 0.
/// </summary>
public static class TutorialControl {
	public static int TutorialStep;
}
