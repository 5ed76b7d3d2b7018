using UnityEngine;

/// <summary>
/// Sits on a monster beside its life script. Rocket hits add damage here; MonCheck kills the
/// monster through its own MyRecycle once the damage reaches Life (after the hit's messages are
/// through), and MonBoom shows the blast.
/// </summary>
public class A_MonsterEvent : MonoBehaviour
{
	public int Life = 30;

	private int Damage;

	public A_MonsterEvent lifeController
	{
		get { return this; }
	}

	public void PlusDamage(int damage)
	{
		Damage += damage;
	}

	private void MonCheck()
	{
		if (Damage < Life) return;
		Damage = 0;
		Invoke("Kill", 0f);
	}

	private void Kill()
	{
		SendMessage("MyRecycle", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// 1 is the big blast of a heavy rocket; 0 (or no argument) the normal one.
	/// </summary>
	private void MonBoom(int big)
	{
		ParticleManager.FireRocketCBBExplosion(transform.position, transform);
		if (big == 1) ParticleManager.FireRocketExplosion(transform.position, transform);
	}
}
