/// <summary>
/// Counts the tutorial's progress: each recycled monster adds one to its mission's count.
/// </summary>
public static class StageManager {
	public static void StageIncreaser() {
		if (GameManager.MyGameStage == GameStage.Mission2) Mission2.MissionCount++;
		else if (GameManager.MyGameStage == GameStage.Mission4) Mission4.MissionCount++;
	}
}
