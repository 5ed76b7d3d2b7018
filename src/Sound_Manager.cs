using UnityEngine;

/// <summary>
/// Plays background music through Music_InGame: a stage's by index, or a given clip.
/// </summary>
public static class Sound_Manager
{
	public static void BGMPlay(int index)
	{
		Music_InGame.PlayBGM(index);
	}

	public static void BGMPlay(AudioClip clip)
	{
		Music_InGame.TutorialBGM_ADS.clip = clip;
		Music_InGame.PlayBGM(1);
	}
}
