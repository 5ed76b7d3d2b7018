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

  private void Start()
  {
  }

  private void OnEnable()
  {
  }

  /// <summary>
  /// Sets one volume, usually 0 to 1, on all six sources; every static source must be assigned
  /// before this runs.
  /// </summary>
  public static void ChageVolume(float index)
  {
    Music_InGame.Level1BGM_ADS.volume = index;
    Music_InGame.TutorialBGM_ADS.volume = index;
    Music_InGame.TankBGM1_ADS.volume = index;
    Music_InGame.TankBGM2_ADS.volume = index;
    Music_InGame.GameEndBGM_ADS.volume = index;
    Music_InGame.CBB_Shoot_ADS.volume = index;
  }

  public static void PlayBGM(int index)
  {
  }
}
