using UnityEngine;

/// <summary>
/// Sits on a monster beside its life script and keeps the rocket damage it took until the monster's
/// own MonCheck takes it off its life.
/// </summary>
public class A_MonsterEvent : MonoBehaviour
{
	public int Damage;

	public A_MonsterEvent lifeController
	{
		get { return this; }
	}

	public void PlusDamage(int damage)
	{
		Damage += damage;
	}

	public int TakeDamage()
	{
		int taken = Damage;
		Damage = 0;
		return taken;
	}
}
