using UnityEngine;

/// <summary>
/// The blue glint on the dead player's body: while enabled its colour pulses from white to blue
/// once a second. Monster C switches it off when it dies.
/// </summary>
public class BlueReflectAnim : MonoBehaviour
{
	void Update ()
	{
		renderer.material.color = Color.Lerp(Color.white, Color.blue, Mathf.Repeat(Time.time, 1f));
	}
}
