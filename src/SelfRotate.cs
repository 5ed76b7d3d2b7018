using UnityEngine;

/// <summary>
/// Rotation is frame-rate independent; speed applies per second, not frame.
/// </summary>
public class SelfRotate : MonoBehaviour {

  /// <summary>
  /// Negative values spin the object the opposite way.
  /// </summary>
  public int Speed = 50;
  // Update is called once per frame
  void Update () {
    // Rotate the object around its local Y axis at Speed degrees per second
    transform.Rotate(Vector3.up * Time.deltaTime * Speed);
  }
}
