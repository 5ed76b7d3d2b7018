using Xunit;

/// <summary>The story page scrolls until a touch closes it; then the captain lands, the camera
/// follows him, the monsters spawn and the pause button and shadow come back.</summary>
public class StoryLandingTests
{
	static int PageY(string screen)
	{
		return int.Parse(System.Text.RegularExpressions.Regex.Match(screen, "\\[StoryPage\\] StoryPage \\(x:0, y:(-?[0-9]+)").Groups[1].Value);
	}

	[Fact]
	public void ATouchClosesTheStoryAndTheCaptainLands()
	{
		string[] s = Host.Play("gamemain", "frames 2\nscreen\nwait 2\nscreen\ntap 512 384\nwait 1\nshow Captain_Captain\nshow PauseButton\nwait 5\nscreen\n"
			+ "show Captain_Captain\nshow PauseButton\nshow PlayerShadow\nshow MonsterA\ntouch 1 257 200\ndrag 1 400 300\nwait 1\nshow Captain_Captain\nshow SubCamera\n").Split("> screen");
		// The page scrolls up 2 px a frame until the touch; then the captain drops and the pause button waits behind.
		Assert.Equal(2 * 60, PageY(s[2]) - PageY(s[1]));
		Assert.Contains("Captain_Captain active tag=Player pos=(0.00, 24.", s[2]);
		Assert.Contains("PauseButton active tag=Untagged pos=(0.96, 0.95, -10.00)", s[2]);
		// Landed: the page is gone, the pause button back at z 0, the shadow on, the monsters out.
		Assert.DoesNotContain("[StoryPage]", s[3]);
		Assert.Contains("Captain_Captain active tag=Player pos=(0.00, 0.00, 0.00)", s[3]);
		Assert.Contains("PauseButton active tag=Untagged pos=(0.96, 0.95, 0.00)", s[3]);
		Assert.Contains("MeshRenderer visible", s[3]);
		Assert.Contains("MonsterA active tag=Monster", s[3]);
		// The follow camera keeps the captain's x.
		var moved = System.Text.RegularExpressions.Regex.Matches(s[3], "Captain_Captain active tag=Player pos=\\(([-0-9.]+),");
		string x = moved[moved.Count - 1].Groups[1].Value;
		Assert.NotEqual("0.00", x);
		Assert.Contains("SubCamera active tag=Untagged pos=(" + x + ",", s[3]);
	}
}
