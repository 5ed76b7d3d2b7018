using UnityEngine;

public class TPObjectSuper : MonoBehaviour
{
	/// <summary>
	/// The colour with alpha that the TPCode alpha calls start from.
	/// </summary>
	public Color color_alpha = Color.white;
	/// <summary>
	/// The object's starting size: a TPCode scale of 1 gives this size.
	/// </summary>
	public float m_fInitScale = 1f;
	/// <summary>
	/// The last scale a TPCode set, before m_fInitScale is applied.
	/// </summary>
	public Vector3 scale = Vector3.one;

	/// <summary>
	/// A local direction within angleRange degrees either side of the front (+X), turned about Y.
	/// </summary>
	public Vector3 GetRndFrontNormal(float angleRange)
	{
		return GetRndFrontNormal(-angleRange, angleRange);
	}

	public Vector3 GetRndFrontNormal(float angleMin, float angleMax)
	{
		return Quaternion.AngleAxis(Random.Range(angleMin, angleMax), Vector3.up) * Vector3.right;
	}

	/// <summary>
	/// Puts the body where the object stands, facing the same way.
	/// </summary>
	public void SetRigidbody(Rigidbody body)
	{
		body.position = transform.position;
		body.rotation = transform.rotation;
	}

	/// <summary>
	/// Applies the kept scale and colour to the object.
	/// </summary>
	public void SyncAll()
	{
		transform.localScale = scale * m_fInitScale;
		gameObject.SetColor(color_alpha);
	}
}
