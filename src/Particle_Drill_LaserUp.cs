/*
 * Holds settings for the drill's upward laser particles. Start reads the legacy ParticleEmitter's
 * particles, and OnEnable and LateUpdate have empty bodies.
 */
using UnityEngine;

public class Particle_Drill_LaserUp : MonoBehaviour
{
  public static float ParticleEnergy = 0;
  public Transform target;
  public int zigs;
  public Transform MyTransform;
  public int RangeFactor;
  public bool IsRandom;
  public int ParticleSize;
  private Particle[] particles;
  public float RandomVec;

  private void Start()
  {
    this.particles = this.particleEmitter.particles;
  }

  private void OnEnable()
  {
  }

  private void LateUpdate()
  {
  }
}
