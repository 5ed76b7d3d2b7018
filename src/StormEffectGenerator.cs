using UnityEngine;

/// <summary>
/// Sits on PlayerStormGenerator. IsHaveShield says whether the storm shield is up; a monster that
/// dies takes it down.
/// </summary>
public class StormEffectGenerator : MonoBehaviour
{
	public bool IsHaveShield;
}
