using System.IO;
using Xunit;

/// <summary>Each scene plays its music at the saved volume; the effects play on the
/// SoundManager when the sound volume is above 0.</summary>
public class MusicSoundTests
{
	static string Prefs(int music, int sound)
	{
		string prefs = Host.TempPrefs();
		File.WriteAllText(prefs, "Option_Music\tint\t" + music + "\nOption_Sound\tint\t" + sound + "\n");
		return prefs;
	}

	[Fact]
	public void MenuGameAndEndMusicAtTheSavedVolume()
	{
		string prefs = Prefs(5, 9);
		Assert.Contains("AudioSource clip=StartMenuClip playing volume=0.56", Host.Play("menu", "wait 1.5\nshow UI_StartMenu\n", prefs));
		Assert.Contains("AudioSource clip=Tutorial_BGM playing", Host.Play("tutorial", "wait 1\nshow Music_InGame\n", prefs));
		// The game: stage 1's music; the pause panel's bar sets it to 1 of 9; the end plays its own.
		string[] s = Host.Play("gamemain", "tap 500 400\nwait 6\nshow Music_InGame\ntap 980 730\ntap 400 560\nshow Music_InGame\ntap 390 450\n"
			+ "touch 257 200\ndrag 400 200\nwait 14\nrelease\nwait 2\nshow Music_InGame\n", prefs).Split("> show Music_InGame");
		Assert.Contains("clip=Level1_BGM playing volume=0.56", s[1]);
		Assert.Contains("clip=Tutorial_BGM volume=0.56", s[1]);
		Assert.Contains("clip=Level1_BGM playing volume=0.11", s[2]);
		Assert.Contains("clip=GameEndBGM playing", s[3]);
		Assert.Contains("clip=Level1_BGM volume", s[3]);
	}

	[Theory]
	[InlineData(9, true)]
	[InlineData(0, false)]
	public void TheWarpShotPlaysItsEffectUnlessSoundIsOff(int sound, bool heard)
	{
		string o = Host.Play("gamemain", "tap 500 400\nwait 7\ntap 688 420\ntouch 2 760 200\nwait 1\nshow d_landmine\nshow SoundManager\n", Prefs(9, sound));
		Assert.Contains("d_landmine active", o);
		Assert.Equal(heard, o.Contains("lastOneShot=Captain_LandmineD_Release"));
	}
}
