using UnityEngine;

public class Music_InGame : MonoBehaviour
{
  public static AudioSource Level1BGM_ADS;
  public static AudioSource TutorialBGM_ADS;
  public static AudioSource TankBGM1_ADS;
  public static AudioSource TankBGM2_ADS;
  public static AudioSource GameEndBGM_ADS;
  public static AudioSource CBB_Shoot_ADS;
  public AudioClip Level1_BGM;
  public AudioClip Tutorial_BGM;

  /// <summary>
  /// The tutorial plays its own music; the game plays stage 1's.
  /// </summary>
  private void Start()
  {
    Music_InGame.PlayBGM(Application.loadedLevelName == "tutorial" ? 1 : 0);
  }

  /// <summary>
  /// The six sources are this object's AudioSources, in the order of the static fields; the music
  /// takes the volume saved in the menu.
  /// </summary>
  private void OnEnable()
  {
    AudioSource[] sources = this.GetComponents<AudioSource>();
    Music_InGame.Level1BGM_ADS = sources[0];
    Music_InGame.TutorialBGM_ADS = sources[1];
    Music_InGame.TankBGM1_ADS = sources[2];
    Music_InGame.TankBGM2_ADS = sources[3];
    Music_InGame.GameEndBGM_ADS = sources[4];
    Music_InGame.CBB_Shoot_ADS = sources[5];
    Music_InGame.Level1BGM_ADS.clip = this.Level1_BGM;
    Music_InGame.TutorialBGM_ADS.clip = this.Tutorial_BGM;
    Music_InGame.ChageVolume(UI_StartMenu.MusicVolumnIndex / 9f);
  }

  /// <summary>
  /// Sets one volume, usually 0 to 1, on all six sources; every static source must be assigned
  /// before this runs.
  /// </summary>
  public static void ChageVolume(float volume)
  {
    Music_InGame.Level1BGM_ADS.volume = volume;
    Music_InGame.TutorialBGM_ADS.volume = volume;
    Music_InGame.TankBGM1_ADS.volume = volume;
    Music_InGame.TankBGM2_ADS.volume = volume;
    Music_InGame.GameEndBGM_ADS.volume = volume;
    Music_InGame.CBB_Shoot_ADS.volume = volume;
  }

  /// <summary>
  /// Plays one background music, looping, and stops the others: 0 stage 1, 1 tutorial, 2 and 3 the
  /// tank's, 4 the game end's.
  /// </summary>
  public static void PlayBGM(int index)
  {
    AudioSource[] bgm = { Music_InGame.Level1BGM_ADS, Music_InGame.TutorialBGM_ADS, Music_InGame.TankBGM1_ADS, Music_InGame.TankBGM2_ADS, Music_InGame.GameEndBGM_ADS };
    for (int i = 0; i < bgm.Length; i++)
    {
      if (i != index)
      {
        bgm[i].Stop();
        continue;
      }
      bgm[i].loop = true;
      bgm[i].Play();
    }
  }
}
