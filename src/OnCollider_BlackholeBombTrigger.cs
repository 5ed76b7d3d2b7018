using UnityEngine;

/// <summary>
/// On the captain: tells BombCaptainLife whether he stands inside a black-hole bomb.
/// </summary>
public class OnCollider_BlackholeBombTrigger : MonoBehaviour
{
	private void OnTriggerEnter(Collider col)
	{
		if (col.GetComponent<BlackholeBomb>()) BombCaptainLife.InBH = true;
	}

	private void OnTriggerExit(Collider col)
	{
		if (col.GetComponent<BlackholeBomb>()) BombCaptainLife.InBH = false;
	}
}
