using UnityEngine;

/// <summary>
/// Sits on a monster beside its life script and keeps the rocket damage it took; the monster's own
/// MonCheck and MonBoom receivers answer the hit.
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
}
