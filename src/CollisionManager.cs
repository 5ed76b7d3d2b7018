/*
 * Holds references to many collision volumes: arrays of sphere colliders for groups of objects,
 * single sphere colliders for lone bodies, and one box collider, the only one that is not a
 * sphere.
 */
using UnityEngine;

public class CollisionManager : MonoBehaviour
{
	public SphereCollider[] MonACollider;

	public SphereCollider[] MonCCollider;

	public SphereCollider[] MonDCollider;

	public SphereCollider[] MonBCollider;

	public SphereCollider[] MonECollider;

	public SphereCollider[] DrillMCollider;

	public SphereCollider DrillExplosionCollider;

	public SphereCollider BlackholeBombCollider;

	public SphereCollider[] RocketCollider;

	public SphereCollider[] BulletCollider;

	public SphereCollider[] LandBombCollider;

	public SphereCollider[] LandMDCollider;

	public SphereCollider[] SpdMtrButCol;

	public SphereCollider[] RocketCBBCol;

	public SphereCollider[] HeartCollider;

	public SphereCollider[] LightnCollider;

	public SphereCollider[] STBombCollider;

	public SphereCollider[] BHBombCollider;

	public SphereCollider[] RktLcrCollider;

	public SphereCollider PlayerCollider;

	public SphereCollider TankCollider;

	public SphereCollider SpdMtrCol;

	public SphereCollider BossMainCollider;

	public SphereCollider SatelliteACol1;

	public SphereCollider SatelliteACol2;

	public BoxCollider LaserCollider;

	/// <summary>
	/// Start is empty, so the component only stores references that Unity's inspector or other
	/// scripts assign to its public fields.
	/// </summary>
	private void Start()
	{
	}
}
