using Xunit;

/// <summary>Each scene starts and runs a minute of frames without an exception.</summary>
public class StartTests
{
	[Theory]
	[InlineData("menu")]
	[InlineData("tutorial")]
	[InlineData("gamemain")]
	public void SceneRunsAMinute(string scene)
	{
		string output = Host.Play(scene, "wait 60\nscreen\n");
		Assert.Contains("screen at 60.00 s", output);
		Assert.DoesNotContain("Exception", output);
	}
}
