using UnityEngine;

/// <summary>
/// The SoundEffect object: plays the bumper shot and the item pickup at the effect volume.
/// </summary>
public class SoundEffect : MonoBehaviour
{
	public AudioClip SFX;
	public AudioClip ItemGet;

	void PlaySFX()
	{
		PlayEffect(SFX);
	}

	void PlayItemGet()
	{
		PlayEffect(ItemGet);
	}

	void PlayEffect(AudioClip clip)
	{
		if (GameOptionData.OD_SE) audio.PlayOneShot(clip, GameOptionData.SE_Vol);
	}
}
