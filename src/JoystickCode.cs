using UnityEngine;

/// <summary>
/// Runs the captain while enabled: his rigidbody goes at Speed times SpeedUp along the heading that
/// the left pad turns MyTransform to (the model lies rolled by -90 on z, so its up is its heading).
/// LeftJoystickControl switches it on to run and off to stop.
/// </summary>
public class JoystickCode : MonoBehaviour
{
	public Transform MyTransform;
	public float Speed = 10;
	public float SpeedUp = 1;

	void Update ()
	{
		Vector3 heading = MyTransform.up;
		heading.y = 0;
		rigidbody.velocity = heading.normalized * Speed * SpeedUp;
	}

	void OnDisable ()
	{
		rigidbody.velocity = Vector3.zero;
	}
}
