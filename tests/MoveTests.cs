using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The left pad moves and turns the captain, his shadow follows, a release stops him.</summary>
public class MoveTests
{
	// The story page closes, the captain lands, the monsters are out.
	public const string Landed = "wait 1\ntap 512 600\nwait 6\n";

	static string first;

	/// <summary>"x y", the centre of a GUI element on gamemain's first screen.</summary>
	public static string At(string name)
	{
		first = first ?? Host.Play("gamemain", "frames 1\nscreen\n");
		float[] r = Regex.Match(first, @"\[" + name + @"\] \S+ \(x:(\S+), y:(\S+), w:(\S+), h:(\S+)\)").Groups.Cast<Group>().Skip(1).Select(g => float.Parse(g.Value)).ToArray();
		return (r[0] + r[2] / 2) + " " + (r[1] + r[3] / 2);
	}

	/// <summary>x and z of each shown position of the object, in order.</summary>
	public static float[][] Pos(string output, string name)
	{
		return Regex.Matches(output, name + @" \w+ tag=\w+ pos=\(([-\d.]+), [-\d.]+, ([-\d.]+)\)")
			.Select(m => new[] { float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value) }).ToArray();
	}

	[Fact]
	public void DragLeftAndRightMovesThatWayAndReleaseStops()
	{
		string o = Host.Play("gamemain", Landed + "show Captain_Captain\ntouch 1 " + At("LeftPad") + "\ndrag 1 60 200\nwait 1\nshow Captain_Captain\n"
			+ "drag 1 460 200\nwait 2\nshow Captain_Captain\nshow PlayerShadow\nrelease 1\nshow Captain_Captain\nwait 1\nshow Captain_Captain\n");
		float[][] c = Pos(o, "Captain_Captain"), s = Pos(o, "PlayerShadow");
		Assert.True(c[1][0] < c[0][0] - 1, "a drag to the pad's left runs him left");
		Assert.True(c[2][0] > c[1][0] + 0.5f, "a drag to the pad's right runs him right");
		Assert.Equal(c[2], s[0]);
		Assert.Equal(c[3], c[4]);
		Assert.Contains("JoystickCode_Pal (disabled)", o.Split("> release")[1]);
		Assert.DoesNotContain("Exception", o);
	}

	[Fact]
	public void DragAboveThePadStopsTheRun()
	{
		string o = Host.Play("gamemain", Landed + "touch 1 " + At("LeftPad") + "\ndrag 1 100 200\nwait 1\ndrag 1 100 470\nwait 0.5\nshow Captain_Captain\nwait 1\nshow Captain_Captain\n");
		float[][] c = Pos(o, "Captain_Captain");
		Assert.Contains("JoystickCode_Pal (disabled)", o);
		Assert.Equal(c[0], c[1]);
	}
}
