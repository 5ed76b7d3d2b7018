using UnityEngine;
using System.Collections;

/// <summary>
/// One stance of the right pad, RightJoystickControl.ModeSetting[AttackMode - 1]. While the pad is
/// held, FireDelegate shoots the stance's shot through BulletManager every FireDelay seconds:
/// 1 the left and right landmines, 2 a D landmine, 3 a bumper bullet. value is the stance's gauge
/// (the machine gun stance stops at 1).
/// </summary>
public class RightFireModeControl : MonoBehaviour
{
	public int AttackMode = 1;
	public float FireDelay = 0.2f;
	public float value;

	public IEnumerator FireDelegate ()
	{
		while(TPInput.GetMouseButton(0))
		{
			if(AttackMode == 2) BulletManager.FireLandmineD();
			else if(AttackMode == 3) BulletManager.FireBumperBullet();
			else BulletManager.FireLandmine();
			yield return new WaitForSeconds(FireDelay);
		}
	}
}
