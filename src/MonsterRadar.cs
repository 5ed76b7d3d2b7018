using UnityEngine;
using System.Collections;

/// <summary>
/// Ties a monster to a GUITexture marker, limited to the RadarX and RadarY min and max bounds.
/// </summary>
public class MonsterRadar : MonoBehaviour
{
  public GUITexture MyRadar;

  // Monster position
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

  /// <summary>
  /// The radar's target is its monster, and the marker's transform its icon. The monster's death
  /// takes both down. The marker lives on the screen, so it leaves the moving monster.
  /// </summary>
  public Transform CurrentTarget;
  public Transform IconTransform;

  private void Start()
  {
    this.CurrentTarget = this.MyTransform;
    this.IconTransform = this.MyRadar.transform;
    this.IconTransform.parent = null;
  }

  private void OnEnable()
  {
    this.IsVisable = false;
    StartCoroutine(this.SetRadarPos());
  }

  /// <summary>
  /// Every 0.05 s: while the monster is off screen and the monster radar is on, its marker sits on
  /// the screen's edge toward it, within the RadarX and RadarY bounds (screen pixels).
  /// </summary>
  private IEnumerator SetRadarPos()
  {
    while (true)
    {
      this.IsActive = !this.IsVisable && GameControlCenter.RadarOff == 1;
      if (this.IsActive)
      {
        Vector2 at = ItemRadar.PlaceMarker(this.MyRadar, this.MyTransform.position, this.RadarXMin, this.RadarXMax, this.RadarYMin, this.RadarYMax);
        this.RadarX = at.x;
        this.RadarY = at.y;
      }
      this.MyRadar.enabled = this.IsActive;
      yield return new WaitForSeconds(0.05f);
    }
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
    this.IsVisable = false;
  }

  private void OnBecameVisible()
  {
    this.IsVisable = true;
  }
}
