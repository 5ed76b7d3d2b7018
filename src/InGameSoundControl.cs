using UnityEngine;

/// <summary>
/// Sound effects by index, played on the SoundManager object at the options' effect volume.
/// </summary>
public static class InGameSoundControl
{
	public static void SoundMSC(SoundDataIndex index)
	{
		if (!GameOptionData.OD_SE) return;
		AudioClip clip = Resources.Load("!!SOUND/" + index, typeof(AudioClip)) as AudioClip;
		GameObject.Find("SoundManager").audio.PlayOneShot(clip, GameOptionData.SE_Vol);
	}

	/// <summary>
	/// Stops every sound source in the scene, music included.
	/// </summary>
	public static void DestroyAllSound()
	{
		foreach (AudioSource source in Object.FindObjectsOfType(typeof(AudioSource)))
			source.Stop();
	}
}
