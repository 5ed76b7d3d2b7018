/*
 * Holds a smaller set of the same kinds of sphere collider references as CollisionManager, with no
 * box collider. Start is empty, so it only stores what the inspector or other scripts assign.
 */
using UnityEngine;

public class CollisionManager_Tutor : MonoBehaviour
{
	public SphereCollider[] MonACollider;

	public SphereCollider[] MonECollider;

	public SphereCollider DrillExplosionCollider;

	public SphereCollider BlackholeBombCollider;

	public SphereCollider[] BulletCollider;

	public SphereCollider[] LandBombCollider;

	public SphereCollider[] LandMDCollider;

	public SphereCollider[] SpdMtrButCol;

	public SphereCollider[] LightnCollider;

	public SphereCollider PlayerCollider;

	public SphereCollider TankCollider;

	public SphereCollider SpdMtrCol;

	public SphereCollider SatelliteACol1;

	public SphereCollider SatelliteACol2;

	private void Start()
	{
	}
}
