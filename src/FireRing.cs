using UnityEngine;

/// <summary>
/// A ring of fire that grows from nothing to full size at Speed per second; turning it off and
/// on restarts it.
/// </summary>
public class FireRing : MonoBehaviour
{
	public float Speed = 4;

	void OnEnable()
	{
		transform.localScale = Vector3.zero;
	}

	void Update()
	{
		if(transform.localScale.x < 1) transform.localScale = Vector3.one * Mathf.Clamp01(transform.localScale.x + Speed * Time.deltaTime);
	}
}
