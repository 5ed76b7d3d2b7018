using UnityEngine;

/// <summary>
/// Ties a monster to a GUITexture marker, limited to the RadarX and RadarY min and max bounds.
/// </summary>
public class MonsterRadar : MonoBehaviour
{
  public GUITexture MyRadar;

  // Pos do monstro
  private float PosX;
  private float PosY;

  private float RadarFadeTemp;
  public bool IsVisable;
  public Transform MyTransform;
  private Transform ChaseTrans;
  public bool IsActive;

  public SkinnedMeshRenderer MySkinRenderer;
  public Animation MyAnimation;

  private float RadarX;
  private float RadarY;

  // TempMoveRadar (tmr)
  private float tmrX;
  private float tmrY;

  public float RadarXMax;
  public float RadarXMin;
  public float RadarYMax;
  public float RadarYMin;

  private void Start()
  {
  }

  private void OnEnable()
  {
  }

  private void OnDisable()
  {
    // The marker is hidden whenever the monster is disabled, so pooled monsters leave no radar
    // blip.
    StopAllCoroutines();
    this.MyRadar.enabled = false;
  }

  private void OnBecameInvisible()
  {
  }

  private void OnBecameVisible()
  {
  }
}
